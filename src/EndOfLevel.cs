/*
 * An end-of-level trigger hides the player on contact, starts the rocket's fire particles and,
 * after 2.3 seconds, pushes the rocket upward and sets LevelComplete. OnGUI then draws one of two
 * screens from the public static flags. The Level Complete screen adds a time bonus, saves the
 * level score and counts a running total up. The Game Over screen appears on a death without a
 * checkpoint; with a checkpoint the player is moved to CheckPointPos instead.
 */
using UnityEngine;
using System.Collections;

public class EndOfLevel : MonoBehaviour {
	public static bool LevelComplete = false;

	private int rocketLaunched;
	public static bool PlayerDied;
	public static bool CheckPoint;

	private int i = 0;
	private int totLevels = 0;
	private int showScore = 0;

	// Use this for initialization
	void Start () {
		// The static flag outlives a scene load, such as the pause menu's Main Menu on the
		// Level Complete screen, so each level starts with it clear.
		LevelComplete = false;
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnGUI()
	{
		GUI.skin.button.fontSize = 30;
		GUI.skin.box.fontSize = 30;
		if (LevelComplete)
		{
			// The bonus is 1000 minus ten points per whole elapsed second, kept only above 100:
			// 42.6 s rounds to 43, adding 570.
			if (GameController.endGameTime != 0 && ((1000 - Mathf.RoundToInt(GameController.endGameTime - GameController.startGameTime) *10) > 100))
			{
				GameController.tempScore += 1000 - Mathf.RoundToInt(GameController.endGameTime - GameController.startGameTime)*10;
				// Zeroing endGameTime stops the bonus from being added again on the next OnGUI
				// call.
				GameController.endGameTime = 0;
			}
			
			PlayerPrefs.SetInt(GameController.Levelname , GameController.tempScore);
			PlayerPrefs.SetInt(GameController.Levelname + "Done", 1);
			PlayerPrefs.Save();


			GameObject.Find("TotalScore").guiText.enabled = true;
			GameObject.Find("Total").guiText.enabled = true;

			// i and totLevels are fields, so this sum runs once; later calls skip the loop and
			// keep the total. Unset keys read as 0.
			while(i != Application.levelCount)
			{
				totLevels = totLevels + PlayerPrefs.GetInt(i+"_level");
				i++;
			}
			


			if (showScore < totLevels)
			{
				// The shown score climbs by 10 per OnGUI call, a count-up effect.
				showScore = showScore + 10;
				GameObject.Find ("TotalScore").guiText.text = showScore.ToString();
			}
			
			if (showScore >= totLevels)
			{
				// Steps of 10 can pass the total, e.g. 30 for 25, so the exact total is shown once
				// reached.
				GameObject.Find ("TotalScore").guiText.text = totLevels.ToString();
			}
			
			GUI.Box(new Rect(Screen.width/6, Screen.height/6, Screen.width*0.7f, Screen.height*0.4f), "Level Complete");
			
			if (GUI.Button(new Rect(Screen.width/4, Screen.height/4.5f, Screen.width/2, Screen.height/15), "Next Level"))
			{
				Application.LoadLevel(Application.loadedLevel+1);
				LevelComplete = false;
			}
			
			if (GUI.Button(new Rect(Screen.width/4, Screen.height/3, Screen.width/2, Screen.height/15), "Restart"))
			{
				LevelComplete = false;
				Application.LoadLevel(Application.loadedLevel);
				CameraController.campos = 2;
			}
			
			if (GUI.Button(new Rect(Screen.width/4, Screen.height/2.3f, Screen.width/2, Screen.height/15), "Exit"))
			{
				Application.Quit();
			}
			
		}



		if (PlayerDied && !CheckPoint)
		{
			// A zero timeScale freezes play under the menu; each load button sets it back to 1 so
			// the new scene runs.
			Time.timeScale = 0;
			GUI.Box(new Rect(Screen.width/6, Screen.height/6, Screen.width*0.7f, Screen.height*0.4f), "Game Over");
			if (GUI.Button(new Rect(Screen.width/4, Screen.height/4.5f, Screen.width/2, Screen.height/15), "Main Menu"))
			{
				PlayerDied = false;
				Application.LoadLevel(0);
				Time.timeScale = 1;
			}
			
			if (GUI.Button(new Rect(Screen.width/4, Screen.height/3, Screen.width/2, Screen.height/15), "Restart"))
			{
				Application.LoadLevel(Application.loadedLevel);
				PlayerDied = false;
				CameraController.campos = 2;
				Time.timeScale = 1;
			}
			
			if (GUI.Button(new Rect(Screen.width/4, Screen.height/2.3f, Screen.width/2, Screen.height/15), "Exit"))
			{
				Application.Quit();
			}
			
		}

		if (PlayerDied == true && CheckPoint == true)
		{
			// A death with a checkpoint skips Game Over and consumes the checkpoint.
			GameObject.Find("Player").transform.position = GameObject.Find("CheckPointPos").transform.position;
			CheckPoint = false;
			PlayerDied = false;
		}

	}

	IEnumerator WaitAndFly ()
	{
		GameObject Rocket = GameObject.Find ("Rocket");
		yield return new WaitForSeconds(2.3f);
		Rocket.rigidbody.AddForce(0,300,0);
		LevelComplete = true;
	}

	
	void OnTriggerEnter(Collider other) {
		GameObject Player = GameObject.Find ("Player");
		GameObject RocketFire = GameObject.Find ("RocketFire");

		// Only the name is compared, so any object named like the player counts.
		if(other.gameObject.name == Player.gameObject.name)
		{
  			 CameraController.campos = 4;
			 Player.renderer.enabled = false;
			 RocketFire.particleSystem.enableEmission = true;
			 // rocketLaunched marks the launch as started, so a later entry does not push the rocket again.
			 if (rocketLaunched == 0)
			 {
				 rocketLaunched = 1;
				 StartCoroutine(WaitAndFly());
			 }
		}
		
	}
}
