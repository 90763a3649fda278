using UnityEngine;

public class JoystickResolution : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
}
