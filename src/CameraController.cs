/*
 * Moves the camera between four anchor objects placed around the ball (bottom, left, front, right)
 * and an end-game anchor, chosen by the static view index campos. The space, z and x keys,
 * GUITexture buttons, and the ball coming too close to the camera all step campos through 0 to 3,
 * wrapping at both ends. Most steps start WaitAndReset, whose cooldown blocks the buttons and the
 * proximity step for a moment. Each physics step, FixedUpdate lerps the camera's position and
 * rotation toward the selected anchor. The fields are static, so other scripts such as
 * CellAnimation can change the view, zoom and anchors directly.
 */
using System.Collections;
using UnityEngine;

public class CameraController : MonoBehaviour
{
	private void Start()
	{
		// Anchors are looked up by name once per scene, and later assignments from other scripts
		// replace them. CellAnimation swaps frontObj this way.
		bottomObj = GameObject.Find("bottomObj");
		rightObj = GameObject.Find("rightObj");
		leftObj = GameObject.Find("leftObj");
		frontObj = GameObject.Find("frontObj");
		ball = GameObject.Find("Player");
		cam = GameObject.Find("Camera");
		EndObj = GameObject.Find("EndGameObj");
		// Static fields keep their values across scene loads, so each scene starts again at the
		// front view with a tilt of 25 and a lerp speed of 9.
		campos = 2;
		camRotX = 25;
		camRotTime = 9;
	}

	/// <summary>
	/// Holds stepCooldown at 1 for 0.6 s to block button input and the proximity step. Overlapping runs
	/// clear it when the earliest one ends.
	/// </summary>
	private IEnumerator WaitAndReset()
	{
		stepCooldown = 1;
		yield return new WaitForSeconds(0.6f);
		stepCooldown = 0;
		yield break;
	}

	private void touchCam()
	{
		GameObject.Find("jCamLeft");
		GameObject.Find("jCamRight");
		GameObject.Find("jCamZm");
	}

	/// <summary>
	/// On left-button release, jCamLeft steps campos up (3 wraps to 0) and jCamRight steps it down
	/// (0 wraps to 3), each starting the cooldown. jCamZm flips camZoom.
	/// </summary>
	private void mouseCam()
	{
		GameObject camLeft = GameObject.Find("jCamLeft");
		GameObject camRight = GameObject.Find("jCamRight");
		GameObject camZoomButton = GameObject.Find("jCamZm");
		if (Input.GetMouseButtonUp(0) && camLeft.guiTexture.HitTest(Input.mousePosition))
		{
			if (campos < 3)
			{
				campos++;
				base.StartCoroutine(WaitAndReset());
			}
			else
			{
				campos = 0;
				base.StartCoroutine(WaitAndReset());
			}
		}
		if (Input.GetMouseButtonUp(0) && camRight.guiTexture.HitTest(Input.mousePosition))
		{
			if (campos > 0)
			{
				campos--;
				base.StartCoroutine(WaitAndReset());
			}
			else
			{
				campos = 3;
				base.StartCoroutine(WaitAndReset());
			}
		}
		if (Input.GetMouseButtonUp(0) && camZoomButton.guiTexture.HitTest(Input.mousePosition))
		{
			if (CameraController.camZoom)
			{
				CameraController.camZoom = false;
				return;
			}
			CameraController.camZoom = true;
		}
	}

	private void Update()
	{
		// Button clicks are ignored while any cooldown is running.
		if (this.stepCooldown == 0)
		{
			touchCam();
			mouseCam();
		}
		// Keys are read even during a cooldown. Space and z step forward (0→1→2→3→0), and x steps
		// back (0 wraps to 3).
		if (Input.GetKeyDown("space"))
		{
			if (campos < 3)
			{
				base.StartCoroutine(WaitAndReset());
				campos++;
			}
			else
			{
				campos = 0;
			}
		}
		if (Input.GetKeyDown("z"))
		{
			if (campos < 3)
			{
				base.StartCoroutine(WaitAndReset());
				campos++;
			}
			else
			{
				campos = 0;
				base.StartCoroutine(WaitAndReset());
			}
		}
		if (Input.GetKeyDown("x"))
		{
			if (campos > 0)
			{
				base.StartCoroutine(WaitAndReset());
				campos--;
				return;
			}
			campos = 3;
			base.StartCoroutine(WaitAndReset());
		}
	}

	private void FixedUpdate()
	{
		// Zooming widens the proximity threshold from 6.25 to 7.1 units, so the view changes while
		// the ball is still farther from the camera.
		if (CameraController.camZoom)
		{
			this.camDist = 7.1f;
		}
		else
		{
			this.camDist = 6.25f;
		}
		// If the ball gets within camDist of the camera, the view advances and the cooldown stops
		// this check from firing again on the next physics steps. For example, with no zoom, a
		// distance of 6.0 moves campos from 2 to 3. A campos of 4 wraps to 0 here.
		if (this.stepCooldown != 1 && Vector3.Distance(CameraController.ball.transform.position, CameraController.cam.gameObject.transform.position) < this.camDist)
		{
			if (campos < 3)
			{
				campos++;
			}
			else
			{
				campos = 0;
			}
			base.StartCoroutine(WaitAndReset());
		}
		Vector3 ballPosition = CameraController.ball.rigidbody.position;
		Vector3 position = CameraController.bottomObj.transform.position;
		Quaternion rotation = Quaternion.identity;
		// This object's own transform follows the ball's rigidbody.
		base.transform.position = ballPosition;
		// Each view lerps by Time.deltaTime * camRotTime. With 9 and a 0.02 s step, the camera
		// closes 18% of the remaining gap per step. The yaws 0, 90, 180 and 270 face the four
		// views, and rotation is left unchanged while PlayerController.JoyCameraRotate is true.
		if (campos == 0)
		{
			position = CameraController.bottomObj.transform.position;
			CameraController.cam.transform.position = Vector3.Lerp(CameraController.cam.transform.position, position, Time.deltaTime * CameraController.camRotTime);
			if (!PlayerController.JoyCameraRotate)
			{
				rotation = Quaternion.Euler(CameraController.camRotX, 0f, 0f);
				CameraController.cam.transform.rotation = Quaternion.Lerp(CameraController.cam.transform.rotation, rotation, Time.deltaTime * CameraController.camRotTime);
			}
		}
		if (campos == 1)
		{
			position = CameraController.leftObj.transform.position;
			CameraController.cam.transform.position = Vector3.Lerp(CameraController.cam.transform.position, position, Time.deltaTime * CameraController.camRotTime);
			if (!PlayerController.JoyCameraRotate)
			{
				rotation = Quaternion.Euler(CameraController.camRotX, 90f, 0f);
				CameraController.cam.transform.rotation = Quaternion.Lerp(CameraController.cam.transform.rotation, rotation, Time.deltaTime * CameraController.camRotTime);
			}
		}
		if (campos == 2)
		{
			position = CameraController.frontObj.transform.position;
			CameraController.cam.transform.position = Vector3.Lerp(CameraController.cam.transform.position, position, Time.deltaTime * CameraController.camRotTime);
			if (!PlayerController.JoyCameraRotate)
			{
				rotation = Quaternion.Euler(CameraController.camRotX, 180f, 0f);
				CameraController.cam.transform.rotation = Quaternion.Lerp(CameraController.cam.transform.rotation, rotation, Time.deltaTime * CameraController.camRotTime);
			}
		}
		// In BonusLevel, view 3 is handled by the last block instead.
		if (campos == 3 & "BonusLevel" != Application.loadedLevelName)
		{
			position = CameraController.rightObj.transform.position;
			CameraController.cam.transform.position = Vector3.Lerp(CameraController.cam.transform.position, position, Time.deltaTime * CameraController.camRotTime);
			if (!PlayerController.JoyCameraRotate)
			{
				rotation = Quaternion.Euler(CameraController.camRotX, 270f, 0f);
				CameraController.cam.transform.rotation = Quaternion.Lerp(CameraController.cam.transform.rotation, rotation, Time.deltaTime * CameraController.camRotTime);
			}
		}
		// Stepping here never goes past 3, so view 4 is reached only by assigning campos directly.
		// It uses fixed speeds of 5 and 8 and a fixed tilt, ignoring camRotTime, camRotX and
		// JoyCameraRotate.
		if (campos == 4)
		{
			position = CameraController.EndObj.transform.position;
			CameraController.cam.transform.position = Vector3.Lerp(CameraController.cam.transform.position, position, Time.deltaTime * 5f);
			rotation = Quaternion.Euler(25f, 180f, 0f);
			CameraController.cam.transform.rotation = Quaternion.Lerp(CameraController.cam.transform.rotation, rotation, Time.deltaTime * 8f);
		}
		// BonusLevel's right view looks straight down (pitch 90) and always rotates, even while
		// JoyCameraRotate is true.
		if ("BonusLevel" == Application.loadedLevelName && campos == 3)
		{
			position = CameraController.rightObj.transform.position;
			CameraController.cam.transform.position = Vector3.Lerp(CameraController.cam.transform.position, position, Time.deltaTime * CameraController.camRotTime);
			rotation = Quaternion.Euler(90f, 270f, 0f);
			CameraController.cam.transform.rotation = Quaternion.Lerp(CameraController.cam.transform.rotation, rotation, Time.deltaTime * CameraController.camRotTime);
		}
	}

	/// <summary>
	/// Set by the zoom button and by CellAnimation, and read in FixedUpdate to choose camDist.
	/// </summary>
	public static bool camZoom;

	/// <summary>
	/// 1 while a WaitAndReset wait is pending, otherwise 0.
	/// </summary>
	private int stepCooldown;

	/// <summary>
	/// View index: 0 bottom, 1 left, 2 front, 3 right, 4 end anchor.
	/// </summary>
	public static int campos = 2;

	/// <summary>
	/// Static; CellAnimation lowers it, and Start sets it back for each scene.
	/// </summary>
	public static int camRotX = 25;

	/// <summary>
	/// Multiplier on Time.deltaTime for the lerps of views 0–3, and 3 in BonusLevel. CellAnimation
	/// lowers it.
	/// </summary>
	public static int camRotTime = 9;

	public static GameObject frontObj;

	public static GameObject leftObj;

	public static GameObject rightObj;

	public static GameObject bottomObj;

	public static GameObject ball;

	public static GameObject cam;

	public static GameObject EndObj;

	public static RaycastHit hit;

	public static Ray ray;

	private float maxRange = 100f;

	public static bool CanSeeBall;

	/// <summary>
	/// Recomputed at the start of every FixedUpdate, before it is used.
	/// </summary>
	private float camDist;
}
