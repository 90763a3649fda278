/*
 * When the object named Player enters this trigger, hides Sphere010 and Sphere011Gray and shows
 * Sphere010Gray and Sphere011, which GoButton then checks.
 */
using UnityEngine;

public class ButtonSvetofor : MonoBehaviour {

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == GameObject.Find("Player").gameObject.name)
		{
			GameObject.Find("Sphere010Gray").renderer.enabled = true;
			GameObject.Find("Sphere010").renderer.enabled = false;
			GameObject.Find("Sphere011Gray").renderer.enabled = false;
			GameObject.Find("Sphere011").renderer.enabled = true;
		}
	}
}
