using UnityEngine;

public class CameraSettings : MonoBehaviour {
	

	/// <summary>
	/// Rewrites the colour every frame, overriding any other script that sets this camera's
	/// background.
	/// </summary>
	void Update () {
		camera.backgroundColor=new Color(0.0f,0.0f,0.0f,1.0f);
	
	}
}
