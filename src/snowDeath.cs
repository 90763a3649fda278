using UnityEngine;

public class snowDeath : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Applied in Update, so the total push depends on the frame rate.
		gameObject.rigidbody.AddForce (0f,0f, -0.05f);

	}
}
