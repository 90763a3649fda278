/*
 * Gives the attached camera a fixed dark blue background once at start.
 */
using UnityEngine;

public class BackgrBlue : MonoBehaviour {
	
void Start () {
		
        camera.backgroundColor=new Color(0.0f,0.3f,0.5f,1.0f);     //RGB 0,76,127
   
	}


}
