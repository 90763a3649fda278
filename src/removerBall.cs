/*
 * Hides SphereBall's renderer when an object named like Player enters this trigger; only the
 * renderer is turned off.
 */
using UnityEngine;

public class removerBall : MonoBehaviour {

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.name == GameObject.Find("Player").gameObject.name)
		{
			GameObject.Find ("SphereBall").renderer.enabled = false;
		}
	}
}
