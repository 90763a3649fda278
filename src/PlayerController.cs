using UnityEngine;

/// <summary>
/// The ball: rolled by the keyboard axes and by tilting the phone; escape (a phone's back key)
/// opens the pause menu.
/// </summary>
public class PlayerController : MonoBehaviour
{
	public static bool JoyCameraRotate;

	// Static, so a level's script such as sani can change them for the whole level.
	public static float acceleration = 20;

	public static float accelerationKeyboard = 20;

	private void FixedUpdate()
	{
		rigidbody.AddForce(new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical")) * accelerationKeyboard);
		rigidbody.AddForce(new Vector3(Input.acceleration.x, 0, Input.acceleration.y) * acceleration);
	}

	private void Update()
	{
		if (Input.GetKeyDown("escape"))
		{
			GamePause.GamePaused = true;
		}
	}
}
