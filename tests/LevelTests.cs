/*
 * Drives a level scene through Session's typed lines and checks what the scripts leave behind:
 * score text, ball material and physics, pad velocities, the game-over and level-complete screens,
 * saved prefs, the pause menu and input. Each test starts with Play, which clears prefs, and goes
 * on with More, so the static engine and script state carries across steps and their order
 * matters.
 */
using UnityEngine;
using Xunit;
using static Session;

public class LevelTests
{
	/// <summary>
	/// Two coins tagged scores, each paired with a glow object that the pickup test expects to
	/// start playing.
	/// </summary>
	private const string Coins = "object Coin1 tag=scores\nobject Coin1glow\nobject Coin2 tag=scores\nobject Coin2glow\n";

	[Fact]
	public void LevelStartShowsTheLevelRestoresTheVolumeAndClearsTheScore()
	{
		// jCamLeft is placed at (1, 2, 3) before the first frame, so finding it at the origin
		// shows that level start moves it; the 0.4 volume pref must reach both the listener and
		// the pause slider.
		Play(Level + "pref volume 0.4\nat jCamLeft 1 2 3\nframe\n");
		Assert.Equal("Level 3", Find("LevelText3d").GetComponent<TextMesh>().text);
		Assert.Equal(Vector3.zero, Find("jCamLeft").transform.position);
		Assert.Equal(0.4f, AudioListener.volume);
		Assert.Equal(0.4f, GamePause.hSliderValue);
		Assert.Equal(0, GameController.tempScore);
	}

	[Fact]
	public void CoinsScoreOnce()
	{
		Play(Level + Coins + """
			frame
			enter Player Coin1
			""");
		Assert.Equal("80", Find("ScoreText").guiText.text);
		Assert.Equal("80", Find("ScoreText3d").GetComponent<TextMesh>().text);
		Assert.False(Find("Coin1").renderer.enabled || Find("Coin1").collider.enabled);
		Assert.True(Find("Coin1glow").particleSystem.playing);
		Assert.Equal(1, Find("Player").audio.played);
		// Coin2 adds another 80 and entering Coin1 a second time adds nothing, giving 160.
		More("enter Player Coin2\nenter Player Coin1");
		Assert.Equal("160", Find("ScoreText").guiText.text);
	}

	[Fact]
	public void PickupsChangeTheBallsMaterialAndPhysics()
	{
		Play(Level + "frame\nenter Player Paper_mat\n");
		Rigidbody ball = Find("Player").rigidbody;
		Assert.Equal("ballPaper", Find("Player").renderer.material.name);
		Assert.Equal((1.5f, 8f, 0f), (ball.mass, ball.drag, ball.angularDrag));
		Assert.True(Find("glow_paper").particleSystem.playing);
		Assert.False(Find("Paper_mat").renderer.enabled);
		More("enter Player Default_mat");
		Assert.Equal("ballDefault", Find("Player").renderer.material.name);
		Assert.Equal((4f, 1.1f, 0.38f), (ball.mass, ball.drag, ball.angularDrag));
	}

	[Fact]
	public void JumpPadsPushTheBallForOneStep()
	{
		// Each pad's velocity is read after a frame has passed; the fast pad gets a second frame,
		// so its value must still hold once the push step is over.
		Play(Level + "frame\nenter Player jmp\nframe\n");
		Rigidbody ball = Find("Player").rigidbody;
		Assert.Equal(38, ball.velocity.y, 3);
		Assert.Equal(1, Find("Player").audio.played);
		More("enter Player jmpZnegative\nframe");
		Assert.Equal(-360, ball.velocity.z, 3);
		More("enter Player jmpZnegativeMedium\nframe");
		Assert.Equal(-440, ball.velocity.z, 3);
		More("enter Player jmpZnegativeFast\nframe\nframe");
		Assert.Equal(-680, ball.velocity.z, 3);
	}

	[Fact]
	public void DeathShowsGameOverAndRestartReloadsTheLevel()
	{
		Play(Level + "frame\nenter Player DeathPlane\nframe\n");
		Assert.Contains("box \"Game Over\"", GUI.drawn);
		Assert.Equal(0, Time.timeScale);
		// Restart reloads scene 3 by name and has to set timeScale back to 1 from the 0 of the
		// game-over screen.
		Assert.Contains("LoadLevel 3 3_level", More("button Restart\nframe"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(2, CameraController.campos);
		More(Level + "frame\nenter Player DeathPlane\nframe\n");
		Assert.Contains("LoadLevel 0 menu", More("button Main Menu\nframe"));
	}

	[Fact]
	public void CheckpointPutsTheBallBackInsteadOfGameOver()
	{
		// The checkpoint is touched before the death plane, so dying moves the ball to (5, 0, 5)
		// instead of stopping the game.
		Play(Level + "at CheckPointPos 5 0 5\nframe\nenter Player CheckPointPos\nenter Player DeathPlane\nframe\n");
		Assert.Equal(new Vector3(5, 0, 5), Find("Player").transform.position);
		Assert.DoesNotContain("box \"Game Over\"", GUI.drawn);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void FinishLaunchesTheRocketOnceAndSavesScoreWithTimeBonus()
	{
		Play(Level + Coins + """
			frame
			enter Player Coin1
			enter Player Coin2
			frame 2134
			enter Player EndTriger
			""");
		Assert.Equal(4, CameraController.campos);
		Assert.False(Find("Player").renderer.enabled);
		Assert.True(Find("RocketFire").particleSystem.enableEmission);
		// Entering EndTriger again must not launch the rocket twice; the complete box stays hidden
		// through frame 65 and appears on the next frame.
		More("frame 50\nenter Player EndTriger\nframe 65");
		Assert.DoesNotContain("box \"Level Complete\"", GUI.drawn);
		More("frame");
		Assert.Contains("box \"Level Complete\"", GUI.drawn);
		// 710 is the 160 from the two coins plus a time bonus of 550; the shown total counts up
		// from 10 to it over the following frames.
		Assert.Equal(710, PlayerPrefs.GetInt("3_level"));
		Assert.Equal(1, PlayerPrefs.GetInt("3_levelDone"));
		Assert.Equal("10", Find("TotalScore").guiText.text);
		More("frame 70");
		Assert.Equal("710", Find("TotalScore").guiText.text);
		More("frame");
		Assert.Equal(6, Find("Rocket").rigidbody.velocity.y, 3);
		Assert.Contains("LoadLevel 4 4_level", More("button Next Level\nframe"));
	}

	[Fact]
	public void NoTimeBonusAfterNinetySeconds()
	{
		Play(Level + "frame 4386\nenter Player EndTriger\nframe 116\nbutton Restart\nframe\n");
		Assert.Equal(0, PlayerPrefs.GetInt("3_level"));
		Assert.Equal(1, PlayerPrefs.GetInt("3_levelDone"));
	}

	[Fact]
	public void MainMenuFromTheLevelCompleteScreenKeepsTheScore()
	{
		// Leaving the complete screen by Escape and Main Menu still saves 580, and the reloaded
		// level must not show the complete box again.
		Play(Level + "frame 2000\nenter Player EndTriger\nframe 120\nkey escape\nframe\nbutton Main Menu\nframe\n" + Level + "frame\n");
		Assert.Equal(580, PlayerPrefs.GetInt("3_level"));
		Assert.DoesNotContain("box \"Level Complete\"", GUI.drawn);
	}

	[Fact]
	public void PauseMenuSetsTheVolumeAndResumes()
	{
		Play(Level + "frame\nkey escape\nframe\n");
		Assert.Contains("box \"Game Paused\"", GUI.drawn);
		Assert.Equal(0, Time.timeScale);
		More("slider 0.5\nframe");
		Assert.Equal(0.5f, AudioListener.volume);
		More("button Resume\nframe");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("volume"));
		// Restarting from the pause menu must also reset endGameTime and the paused flag.
		Assert.Contains("LoadLevel 3 3_level", More("key escape\nframe\nbutton Restart\nframe"));
		Assert.Equal(0, GameController.endGameTime);
		Assert.False(GamePause.GamePaused);
	}

	[Fact]
	public void KeysAndTiltRollTheBall()
	{
		// Axis and tilt are zeroed after one frame, so the velocity holds a single step: the
		// keyboard axis and the 0.5 tilt x add on x, the tilt y of 1 drives z, and each is scaled
		// by 0.02.
		Play(Level + "axis Horizontal 1\ntilt 0.5 1 0\nframe\naxis Horizontal 0\ntilt 0 0 0\n");
		Vector3 velocity = Find("Player").rigidbody.velocity;
		Assert.Equal((PlayerController.accelerationKeyboard + 0.5f * PlayerController.acceleration) * 0.02f, velocity.x, 4);
		Assert.Equal(PlayerController.acceleration * 0.02f, velocity.z, 4);
	}
}
