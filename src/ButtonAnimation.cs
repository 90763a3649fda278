/*
 * Plays gear's animation when the object named ChamferBox008 enters this trigger.
 */
using UnityEngine;

public class ButtonAnimation : MonoBehaviour
{
	private void Start()
	{
	}

	private void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == GameObject.Find("ChamferBox008").gameObject.name)
		{
			GameObject.Find("gear").animation.Play();
		}
	}
}
