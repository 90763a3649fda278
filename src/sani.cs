/*
 * Each physics step pushes Player toward negative z and reapplies its rigidbody and
 * PlayerController acceleration settings.
 */
using UnityEngine;

public class sani : MonoBehaviour {

	private GameObject player;
	
	// Use this for initialization
	void Start () {	
		
		// Cached once here, so Player must already exist when Start runs.
		player = 	GameObject.Find("Player");
		
	}
	
	
	
	void FixedUpdate () {

		player.rigidbody.AddForce(0, 0, -50f);
		GameObject.Find("Player").rigidbody.mass = 1.6f;
		GameObject.Find("Player").rigidbody.drag = 2.21f;
		GameObject.Find("Player").rigidbody.angularDrag = 3.08f;
		PlayerController.accelerationKeyboard = 30;
		PlayerController.acceleration = 30;
	}
}
