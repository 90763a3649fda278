using UnityEngine;

public class ButtonAnimation : MonoBehaviour
{
	private void Start()
	{
	}

	private void OnTriggerEnter(Collider other1)
	{
		// Matches any collider sharing ChamferBox008's name, not that exact object.
		if (other1.gameObject.name == GameObject.Find("ChamferBox008").gameObject.name)
		{
			GameObject.Find("gear").animation.Play();
		}
	}
}
