/*
 * Drives the camera scripts through the stub player. Each test sends a command script with Play
 * and further lines with More, then reads CameraController's static fields and the Camera object's
 * position and rotation. Static fields outlive a level load and a test, so some tests set them
 * before playing.
 */
using UnityEngine;
using Xunit;
using static Session;

public class CameraTests
{
	// A rig with an anchor on each side of the ball, far from the camera.
	private const string Rig = """
		object Rig CameraController
		object bottomObj
		object leftObj
		object frontObj
		object rightObj
		object EndGameObj
		object Camera
		object Player
		object jCamLeft
		object jCamRight
		object jCamZm
		at Player 100 0 0
		at frontObj 0 0 10
		at rightObj 10 0 0
		at EndGameObj 0 10 0

		""";

	private static Vector3 Turned()
	{
		return Find("Camera").transform.rotation.eulerAngles;
	}

	[Fact]
	public void CameraEasesToTheFrontAndKeysStepTheViews()
	{
		CameraController.camZoom = false;
		Play("scenes menu 1_level\nload 1_level\n" + Rig + "frame 100\n");
		// After 100 frames, 2 s of game time, the view is 2 and the camera sits on frontObj,
		// pitched 25 degrees and turned 180.
		Assert.Equal(2, CameraController.campos);
		Assert.True(Vector3.Distance(Find("Camera").transform.position, new Vector3(0, 0, 10)) < 0.01f);
		Assert.Equal(new Vector3(25, 180, 0), Turned());
		// z steps the view up from 2 to 3, which turns the camera to 270; space sets 0, and x
		// steps down, wrapping from 0 to 3.
		More("key z\nframe 100");
		Assert.Equal(3, CameraController.campos);
		Assert.Equal(new Vector3(25, 270, 0), Turned());
		More("key space\nframe");
		Assert.Equal(0, CameraController.campos);
		More("key x\nframe");
		Assert.Equal(3, CameraController.campos);
		More("key x\nframe");
		Assert.Equal(2, CameraController.campos);
	}

	[Fact]
	public void TapsStepTheViewButNotWithinTheCooldown()
	{
		Play("scenes menu 1_level\nload 1_level\n" + Rig + "frame\ntap jCamLeft\nframe\n");
		Assert.Equal(3, CameraController.campos);
		// Call the frame of the accepted left tap F. Right taps at F + 1 and F + 30 are ignored,
		// and one at F + 31, 0.62 s later, steps 3 to 2.
		More("tap jCamRight\nframe 29\ntap jCamRight\nframe");
		Assert.Equal(3, CameraController.campos);
		More("tap jCamRight\nframe");
		Assert.Equal(2, CameraController.campos);
		bool zoom = CameraController.camZoom;
		// Thirty more frames clear the cooldown before the zoom tap.
		More("frame 30\ntap jCamZm\nframe");
		Assert.NotEqual(zoom, CameraController.camZoom);
	}

	[Fact]
	public void BallCloseToTheCameraStepsTheViewSoonerWhenZoomed()
	{
		CameraController.camZoom = false;
		// Ball and camera are 6.5 apart: not close enough to change the view unzoomed, but once
		// zoomed the view steps to 3.
		Play("scenes menu 1_level\nload 1_level\n" + Rig + "frame\nat Player 6.5 0 10\nat Camera 0 0 10\nframe\n");
		Assert.Equal(2, CameraController.campos);
		More("tap jCamZm\nframe\nframe");
		Assert.Equal(3, CameraController.campos);
	}

	[Fact]
	public void EndViewAndBonusLevelsTopView()
	{
		Play("scenes menu BonusLevel\nload BonusLevel\n" + Rig + "frame\n");
		// In BonusLevel the end view, 4, goes to EndGameObj and keeps the 25/180 turn, while view
		// 3 looks straight down instead of at 25 degrees.
		CameraController.campos = 4;
		More("frame 100");
		Assert.Equal(new Vector3(25, 180, 0), Turned());
		Assert.True(Vector3.Distance(Find("Camera").transform.position, new Vector3(0, 10, 0)) < 0.01f);
		CameraController.campos = 3;
		More("frame 100");
		Assert.Equal(new Vector3(90, 270, 0), Turned());
	}

	[Fact]
	public void CellZoomsInOnlyForItsOwnLevel()
	{
		Play("""
			scenes menu 1_level 2_level
			load 1_level
			object Player
			object Cell CellAnimation
			object frontObjFar
			object Box512
			object Cylinder001
			frame
			enter Player Cell
			""");
		// Entering the Cell on 1_level sets the camera statics with no CameraController in the
		// scene; after 2_level loads, the usual 25/180 view comes back.
		Assert.True(CameraController.camZoom);
		Assert.Equal(2, CameraController.campos);
		Assert.Equal(Find("frontObjFar"), CameraController.frontObj);
		Assert.Equal((13, 5), (CameraController.camRotX, CameraController.camRotTime));
		Assert.True(Find("Box512").animation.playing);
		Assert.False(Find("Cylinder001").collider.enabled);
		More("load 2_level\n" + Rig + "frame 100\n");
		Assert.Equal(new Vector3(25, 180, 0), Turned());
	}

	[Fact]
	public void BackgroundColours()
	{
		Play("scenes menu\nobject Black BackColor\nobject Blue BackgrBlue\nobject Kept CameraSettings\nframe\n");
		Assert.Equal(new Color(0, 0, 0, 1), Find("Black").camera.backgroundColor);
		Assert.Equal(new Color(0, 0.3f, 0.5f, 1), Find("Blue").camera.backgroundColor);
		Find("Kept").camera.backgroundColor = new Color(1, 1, 1, 1);
		More("frame");
		// CameraSettings sets black again in the next frame, over the white set just before.
		Assert.Equal(new Color(0, 0, 0, 1), Find("Kept").camera.backgroundColor);
	}
}
