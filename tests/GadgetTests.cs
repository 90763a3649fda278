/*
 * Drives the level gadget scripts through the stub player. Each test builds a small 1_level scene
 * with Play, feeds triggers and frames with More, and checks what the scripts switched, moved or
 * set. A frame is 0.02 s, so 150 frames are three seconds, and triggers come only from enter
 * commands.
 */
using UnityEngine;
using Xunit;
using static Session;

public class GadgetTests
{
	private const string Puzzle = """
		load 1_level
		object Player
		object ChamferBox001 PushButtons ButMat001
		object ChamferBox002 PushButtons ButMat002
		object ChamferBox003 PushButtons ButMat003
		object Check CheckButtons
		object EndTriger
		object SmokeTrail
		hide EndTriger
		hide SmokeTrail
		frame

		""";

	[Fact]
	public void ButtonsPressedInOrderOpenTheFinish()
	{
		// One button and then the check: the finish stays off, that button stays visible and
		// FirstBut is null.
		Play("scenes menu 1_level\n" + Puzzle + "enter Player ChamferBox001\nenter Player Check\n");
		Assert.False(Find("EndTriger").collider.enabled);
		Assert.True(Find("ChamferBox001").renderer.enabled);
		Assert.Null(CheckButtons.FirstBut);
		// The order 003, 001, 002 hides all three buttons, the check then opens the finish, and
		// the next frame moves the view from 3 to 2.
		More("enter Player ChamferBox003\nenter Player ChamferBox001\nenter Player ChamferBox002");
		Assert.False(Find("ChamferBox001").renderer.enabled || Find("ChamferBox002").renderer.enabled || Find("ChamferBox003").renderer.enabled);
		More("enter Player Check");
		Assert.True(Find("EndTriger").collider.enabled);
		Assert.True(Find("SmokeTrail").particleEmitter.emit);
		CameraController.campos = 3;
		More("frame");
		Assert.Equal(2, CameraController.campos);
	}

	[Fact]
	public void RestartedPuzzleForgetsEarlierPresses()
	{
		// Presses of 003 and 001 made before the puzzle is loaded again must not count, even
		// though static fields survive the load, so 002 alone fails the check.
		Play("scenes menu 1_level\n" + Puzzle + "enter Player ChamferBox003\nenter Player ChamferBox001\n" + Puzzle + "enter Player ChamferBox002\nenter Player Check\n");
		Assert.False(Find("EndTriger").collider.enabled);
	}

	[Fact]
	public void TrainGoesOnlyAfterTheGreenLight()
	{
		Play("""
			scenes menu 1_level
			load 1_level
			object Player
			object Light ButtonSvetofor
			object Go GoButton
			object 32poezddd TrainGo
			object Sphere010
			object Sphere010Gray
			object Sphere011
			object Sphere011Gray
			hide Sphere011
			hide Sphere010Gray
			frame
			enter Player Go
			frame 10
			enter Player Light
			""");
		// Go before the light leaves the train at the origin; the light swaps which sphere of each
		// pair is shown.
		Assert.Equal(Vector3.zero, Find("32poezddd").transform.position);
		Assert.True(Find("Sphere011").renderer.enabled && Find("Sphere010Gray").renderer.enabled);
		Assert.False(Find("Sphere010").renderer.enabled || Find("Sphere011Gray").renderer.enabled);
		More("enter Player Go\nframe 1000");
		// Go after the light moves the train, which stands near this point after 1000 frames, or
		// 20 s.
		Assert.True(Vector3.Distance(Find("32poezddd").transform.position, new Vector3(-2.670105f, 0.2493935f, -0.5834351f)) < 0.01f);
	}

	[Fact]
	public void WaterPutsTheFireOutUntilTheLevelStartsAgain()
	{
		const string Fire = """
			load 1_level
			object Player
			object Fire DeathIFFIre
			object Water waterSplash
			object Loft001
			object WaterSplash
			object InnerCore
			object OuterCore
			object Smoke
			hide WaterSplash
			frame

			""";
		// PlayerDied is static, so it is cleared before and after for the sake of other tests.
		EndOfLevel.PlayerDied = false;
		Play("scenes menu 1_level\n" + Fire + "enter Player Fire\n");
		Assert.True(EndOfLevel.PlayerDied);
		EndOfLevel.PlayerDied = false;
		// 150 frames after Loft001 reaches the water, the splash and smoke emit. A frame later the
		// fire's particles are off and it no longer kills, until its scene is loaded again.
		More("enter Loft001 Water\nframe 150");
		Assert.True(Find("WaterSplash").particleEmitter.emit);
		Assert.True(Find("Smoke").particleEmitter.emit);
		More("frame\nenter Player Fire");
		Assert.False(Find("InnerCore").particleEmitter.emit || Find("OuterCore").particleEmitter.emit || Find("Smoke").particleEmitter.emit);
		Assert.False(EndOfLevel.PlayerDied);
		More(Fire + "enter Player Fire");
		Assert.True(EndOfLevel.PlayerDied);
		EndOfLevel.PlayerDied = false;
	}

	[Fact]
	public void CannonBreaksTheWallThreeSecondsAfterTheFuse()
	{
		Play("""
			scenes menu 1_level
			load 1_level
			object Cannon CanonCollider
			object FireFoCanon
			object Sparks
			object explosion
			object breakWall
			object Undercanon
			hide Sparks
			hide explosion
			frame
			enter FireFoCanon Cannon
			""");
		// The fuse shows the sparks at once. The wall still stands 150 frames later and falls
		// within two more frames, when Undercanon's velocity x reaches 2600 to two decimals.
		Assert.True(Find("Sparks").renderer.enabled);
		More("frame 150");
		Assert.True(Find("breakWall").collider.enabled);
		More("frame 2");
		Assert.True(Find("explosion").particleEmitter.emit);
		Assert.False(Find("breakWall").renderer.enabled || Find("breakWall").collider.enabled || Find("Sparks").renderer.enabled);
		Assert.Equal(2600, Find("Undercanon").rigidbody.velocity.x, 2);
	}

	[Fact]
	public void FloorGearAndRemover()
	{
		Play("""
			scenes menu 1_level
			load 1_level
			object Player
			object Floor BreakFloor
			object Sphere002
			object Cylinder001
			object Gear ButtonAnimation
			object ChamferBox008
			object gear
			object Remover removerBall
			object SphereBall
			frame
			enter Player Floor
			""");
		// The ball alone leaves the floor whole; Sphere002 breaks it, ChamferBox008 in the gear
		// trigger plays the gear, and the ball in the remover hides SphereBall.
		Assert.True(Find("Cylinder001").collider.enabled);
		More("enter Sphere002 Floor\nenter ChamferBox008 Gear\nenter Player Remover");
		Assert.False(Find("Cylinder001").renderer.enabled || Find("Cylinder001").collider.enabled);
		Assert.True(Find("gear").animation.playing);
		Assert.False(Find("SphereBall").renderer.enabled);
	}

	[Fact]
	public void BumpersPushTheBall()
	{
		Play("""
			scenes menu 1_level
			load 1_level
			object Player Pinball
			object pinballPositiveX
			object pinballNegativeX
			object pinballPositiveZ
			object pinballNegativeZ
			frame
			enter Player pinballPositiveX
			enter Player pinballNegativeZ
			frame
			""");
		Assert.Equal(new Vector3(100, 0, -100), Find("Player").rigidbody.velocity);
		More("enter Player pinballNegativeX\nenter Player pinballPositiveZ\nframe");
		// The opposite pair brings the velocity back to zero, so each bumper adds 100 along its
		// axis rather than setting the velocity.
		Assert.Equal(Vector3.zero, Find("Player").rigidbody.velocity);
	}

	[Fact]
	public void SledgeAndSnow()
	{
		Play("""
			scenes menu 1_level
			load 1_level
			object Player sani PlayerController
			object Snow snowDeath
			object Snow1 snowDeath1
			axis Horizontal 1
			frame
			axis Horizontal 0
			frame 10
			""");
		Rigidbody ball = Find("Player").rigidbody;
		Assert.Equal((1.6f, 2.21f, 3.08f), (ball.mass, ball.drag, ball.angularDrag));
		Assert.Equal((30f, 30f), (PlayerController.acceleration, PlayerController.accelerationKeyboard));
		// One frame of Horizontal 1 at acceleration 30 and mass 1.6 gives 30 × 0.02 / 1.6 = 0.375,
		// and this stays because the stub ignores drag.
		Assert.Equal(30 * 0.02f / 1.6f, ball.velocity.x, 4);
		// Along z, a force of -50 acts in each of the 11 frames: -50 × 0.02 / 1.6 × 11 = -6.875.
		Assert.Equal(-50 * 0.02f / 1.6f * 11, ball.velocity.z, 4);
		Assert.Equal(-0.01f, Find("Snow").rigidbody.velocity.z, 4);
		Assert.Equal(new Vector3(0.01f, 0, 0.01f).ToString(), Find("Snow1").rigidbody.velocity.ToString());
	}

	[Fact]
	public void BannerIsCreatedThenRequested()
	{
		string output = Play("scenes menu\nobject Ad MyAdmobCall\nframe\n");
		// The banner view line comes before the request line, so the view is created first.
		Assert.Contains("AdMobPlugin: banner view YOUR_ADMOB_AD_UNIT_ID Banner bottom\nAdMobPlugin: banner ad requested", output);
	}
}
