/*
 * Forces the attached camera's background to black on every frame.
 */
using UnityEngine;

public class CameraSettings : MonoBehaviour {
	

	void Update () {
		camera.backgroundColor=Color.black;
	
	}
}
