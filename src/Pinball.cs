/*
 * Pushes the Player with a force of 5000 along one axis, with the direction set by the name of the
 * object that enters this trigger.
 */
using UnityEngine;

public class Pinball : MonoBehaviour {
	
 void Start () {
	   
	}
	
	void Update () {

	}
	
	/// <summary>
	/// The four names are distinct, so at most one force applies per entry. Each Find must succeed,
	/// because reading .gameObject on a null result throws.
	/// </summary>
	void OnTriggerEnter (Collider other) {
   
   if(other.gameObject.name == (GameObject.Find("pinballPositiveX").gameObject).name){

     GameObject.Find("Player").rigidbody.AddForce(new Vector3(5000, 0, 0));
	 
	 Debug.Log("ss");
 } 

   if(other.gameObject.name == (GameObject.Find("pinballNegativeX").gameObject).name){

     GameObject.Find("Player").rigidbody.AddForce(new Vector3(-5000, 0, 0));
	  Debug.Log("ss");
 } 

   if(other.gameObject.name == (GameObject.Find("pinballNegativeZ").gameObject).name){

     GameObject.Find("Player").rigidbody.AddForce(new Vector3(0, 0, -5000));
	  Debug.Log("ss");
 } 

   if(other.gameObject.name == (GameObject.Find("pinballPositiveZ").gameObject).name){

     GameObject.Find("Player").rigidbody.AddForce(new Vector3(0, 0, 5000));
	  Debug.Log("ss");
 } 



   }
}
