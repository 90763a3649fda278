/*
 * Hides ChamferBox001 when the Player enters; CheckButtons shows it again after a wrong order.
 */
using UnityEngine;

public class ButMat001 : MonoBehaviour {
void OnTriggerEnter (Collider other) {
   
   if(other.gameObject.name == (GameObject.Find("Player").gameObject).name){

     GameObject.Find("ChamferBox001").renderer.enabled=false; 


 }
   }	
	
	}
