/*
 * Hides ChamferBox003 when the Player enters; CheckButtons shows it again after a wrong order.
 */
using UnityEngine;

public class ButMat003 : MonoBehaviour {
	
	void OnTriggerEnter (Collider other) {
   
   if(other.gameObject.name == (GameObject.Find("Player").gameObject).name){

     GameObject.Find("ChamferBox003").renderer.enabled=false; 


 } 
   }	
	

}
