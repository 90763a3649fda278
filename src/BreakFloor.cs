/*
 * When an object named Sphere002 enters this trigger, hides Cylinder001 and disables its collider.
 */
using UnityEngine;

public class BreakFloor : MonoBehaviour {

	void OnTriggerEnter (Collider other) {
        if(other.gameObject.name == (GameObject.Find("Sphere002").gameObject).name){
        GameObject.Find("Cylinder001").renderer.enabled = false;
	    GameObject.Find("Cylinder001").collider.enabled = false;}
   }
}
