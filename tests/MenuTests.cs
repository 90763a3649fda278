/*
 * Runs the menu, about and materials scenes through Session and checks that level buttons take
 * materials from saved progress, that locked buttons load nothing, and that the other buttons open
 * the store, move the bonus panel, quit, reset progress or change scene. Clicks take effect within
 * the frame, but a scene load is seen only in the output of a later frame, which is why many
 * checks read the result of More with an extra frame.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Session;

public class MenuTests
{
	// Scene 0 is the menu; scenes 1 to 33 are levels, then the about and materials screens.
	private static readonly string Menu = "scenes menu " + string.Join(" ", Enumerable.Range(1, 33).Select(i => i + "_level")) + " about UserMaterials\n" + """
		object but18 MainMenuButtons
		object but19 MainMenuButtons
		object but20 MainMenuButtons
		object Loading
		hide Loading

		""";

	[Fact]
	public void LevelButtonsShowProgressAndLoadTheirLevel()
	{
		// Levels 1 and 2 hold 3000 and 2500 and level 33 is done; at these values but19 stays
		// locked, so clicking it must load nothing.
		string output = Play(Menu + """
			pref 1_levelDone 1
			pref 1_level 3000
			pref 2_level 2500
			pref 33_levelDone 1
			object but1 MainMenuButtons
			object but2 MainMenuButtons
			object XMAS2 MainMenuButtons
			frame
			click but19
			frame
			click but2
			""");
		// A done level's button shows button1, but18 is left with no material, and XMAS2 takes
		// butX once 33_levelDone is set.
		Assert.Equal("button1", Find("but1").renderer.material.name);
		Assert.Null(Find("but18").renderer.material);
		Assert.Equal("Lock", Find("but19").renderer.material.name);
		Assert.Equal("Lock", Find("but20").renderer.material.name);
		Assert.Equal("butX", Find("XMAS2").renderer.material.name);
		Assert.DoesNotContain("LoadLevel 19", output);
		// Clicking a level shows Loading at once, and the load itself only comes on the next
		// frame.
		Assert.True(Find("Loading").renderer.enabled);
		Assert.Contains("LoadLevel 2 2_level", More("frame"));
	}

	[Fact]
	public void BonusButtonsOpenAtTheirThresholdsAndXmasLoadsByName()
	{
		// With 9000 on level 1 alone, but19 opens and has no material, while but20 stays locked
		// and its click loads nothing; XMAS2 loads 33_level by name.
		string output = Play(Menu + """
			pref 1_level 9000
			object XMAS2 MainMenuButtons
			frame
			""");
		Assert.Null(Find("but19").renderer.material);
		Assert.Equal("Lock", Find("but20").renderer.material.name);
		output = More("click but20\nframe\nclick XMAS2\nframe\n");
		Assert.DoesNotContain("LoadLevel 20", output);
		Assert.Contains("LoadLevel 33 33_level", output);
	}

	[Fact]
	public void OtherMenuButtonsOpenTheStoreMoveTheBonusPanelAndLoadScreens()
	{
		// One frame of clicks opens the store page, moves BonusLevels to a fixed position and
		// quits; the materials screen loads as scene 35 on a later frame.
		string output = Play(Menu + """
			object DownloadBT3D MainMenuButtons
			object BonusButt MainMenuButtons
			object BonusLevels
			object MatButt MainMenuButtons
			object EXIT MainMenuButtons
			frame
			click DownloadBT3D
			click BonusButt
			click EXIT
			""");
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.cydavio.RollerBot", output);
		Assert.Equal("(0.650199, 2.21673, -0.855367)", Find("BonusLevels").transform.position.ToString());
		Assert.Contains("Application.Quit", output);
		Assert.Contains("LoadLevel 35 UserMaterials", More("click MatButt\nframe"));
	}

	[Fact]
	public void ResetAsksFirstAndOnlyOkDeletesTheProgress()
	{
		// ButOK is clicked while hidden and must do nothing; RESETSC then shows both buttons,
		// Cancel hides them and keeps the 3000, and OK clears it and reloads the menu on the next
		// frame.
		Play(Menu + """
			object RESETSC MainMenuButtons
			object ButOK MainMenuButtons
			object ButCancel MainMenuButtons
			hide ButOK
			hide ButCancel
			pref 1_level 3000
			frame
			click ButOK
			click RESETSC
			""");
		Assert.True(Find("ButOK").renderer.enabled && Find("ButOK").collider.enabled && Find("ButCancel").collider.enabled);
		More("click ButCancel");
		Assert.False(Find("ButOK").renderer.enabled || Find("ButCancel").collider.enabled);
		Assert.Equal(3000, PlayerPrefs.GetInt("1_level"));
		More("click RESETSC\nclick ButOK");
		Assert.False(Find("ButOK").collider.enabled || Find("ButCancel").renderer.enabled);
		Assert.Equal(0, PlayerPrefs.GetInt("1_level"));
		Assert.Contains("LoadLevel 0 menu", More("frame"));
	}

	[Fact]
	public void AboutScreenGoesBackOnlyFromPlaneAbout()
	{
		// Title and PlaneAbout are both AboutButtons objects, but only PlaneAbout leads back to
		// the menu.
		Play("scenes menu about\nload about\nobject Title AboutButtons\nobject PlaneAbout AboutButtons\n");
		Assert.DoesNotContain("LoadLevel", More("click Title\nframe"));
		Assert.Contains("LoadLevel 0 menu", More("click PlaneAbout\nframe"));
	}

	[Fact]
	public void ChosenMaterialReachesTheNextLevelsBall()
	{
		// The level is typed with More, not Play, so the material chosen on the materials screen
		// has to survive two scene changes to reach the ball.
		Play("scenes menu 1_level 2_level 3_level 4_level UserMaterials\nload UserMaterials\nobject ballGold MaterialButtons\n");
		Assert.Contains("LoadLevel 0 menu", More("click ballGold\nframe"));
		More(Level + "frame");
		Assert.Equal("ballGold", Find("Player").renderer.material.name);
	}
}
