/*
 * When Player enters the trigger, switches the camera to a zoomed front view from frontObjFar with
 * tilt 13 and lerp speed 5. It also plays Box512's animation and disables Cylinder001's collider.
 */
using UnityEngine;

public class CellAnimation : MonoBehaviour
{
	private void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == GameObject.Find("Player").gameObject.name)
		{
			CameraController.camZoom = true;
			CameraController.campos = 2;
			CameraController.frontObj = GameObject.Find("frontObjFar");
			CameraController.camRotX = 13;
			CameraController.camRotTime = 5;
			GameObject.Find("Box512").animation.Play();
			GameObject.Find("Cylinder001").collider.enabled = false;
		}
	}
}
