using UnityEngine;

public class MaterialButtons : MonoBehaviour
{
	private void OnMouseDown()
	{
		// The button's name is the name of a material in Resources; GameController.Start gives it
		// to the Player of the next level.
		GameController.UserSelectedMat = base.gameObject.name;
		Application.LoadLevel(0);
	}
}
