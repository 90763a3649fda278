/*
 * Clicking the object named PlaneAbout loads scene index 0.
 */
using UnityEngine;

public class AboutButtons : MonoBehaviour
{
	private void OnMouseDown()
	{
		if (base.gameObject.name == "PlaneAbout")
		{
			Application.LoadLevel(0);
		}
	}
}
