/*
 * Sets the attached camera's background to black once at start.
 */
using UnityEngine;

public class BackColor : MonoBehaviour {
	

	void Start () {
	
	   camera.backgroundColor=Color.black;   
	
	
	
	}
	
	}
