using UnityEngine;

public class GoButton : MonoBehaviour {

	/// <summary>
	/// Only starts the train once Sphere011 is visible, which ButtonSvetofor sets.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		//if collide with green button on the map and green light is enabled...
		if (other.gameObject.name == GameObject.Find("Player").gameObject.name && GameObject.Find("Sphere011").renderer.enabled == true)
		{
			//..start go
			TrainGo.TrainForward = true;
		}
	}
}
