using UnityEngine;

public class BackColor : MonoBehaviour {
	

	/// <summary>
	/// Sets the background once. A script that writes it later overrides this.
	/// </summary>
	void Start () {
	
	   camera.backgroundColor=new Color(0.0f,0.0f,0.0f,1.0f);   
	
	
	
	}
	
	}
