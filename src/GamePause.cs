using UnityEngine;

/// <summary>
/// Pause menu.
/// </summary>

public class GamePause : MonoBehaviour {

	public static bool GamePaused; // we can use this parameter from another scripts

	public static float hSliderValue = 0;

	void OnGUI()
	{
		//setup text size
		GUI.skin.button.fontSize = 30;
		GUI.skin.box.fontSize = 30;
		GUI.skin.label.fontSize = 20;				
		if (GamePaused)
		{
			// Set on every GUI pass while paused; Resume, Main Menu and Restart each set it back
			// to 1.
			Time.timeScale = 0; //stop time for pause effect
			//box standart unity features			
			GUI.Box (new Rect(Screen.width / 6, Screen.height / 6, (Screen.width * 0.7f), (Screen.height) * 0.6f), "Game Paused");			
			//return button
			if (GUI.Button(new Rect(Screen.width / 4, Screen.height / 4.5f, Screen.width / 2, Screen.height / 15), "Resume"))
			{
				GamePaused = false;
				Time.timeScale = 1; // start time
				//save music level
				PlayerPrefs.SetFloat("volume", hSliderValue);
				PlayerPrefs.Save();
			}
			//Main menu button
			if (GUI.Button(new Rect(Screen.width / 4, Screen.height / 3, Screen.width / 2, Screen.height / 15), "Main Menu"))
			{
				GamePaused = false;
				Time.timeScale = 1;				
				// timeScale is global and survives the load, so it must be 1 before leaving the
				// pause.
				Application.LoadLevel(0); // load mainMenu scene index = 0;
			}
			//restart button			
			if (GUI.Button(new Rect(Screen.width / 4, Screen.height / 2.3f, Screen.width / 2, Screen.height / 15), "Restart"))
			{
				// The static values reset below carry into the reloaded scene.
				Application.LoadLevel(Application.loadedLevel);
				GamePaused = false;
				CameraController.campos = 2; //back camera to start position
				GameController.endGameTime = 0;
				Time.timeScale = 1;
			}
			//exit
			if (GUI.Button(new Rect(Screen.width / 4, Screen.height / 1.8f, Screen.width / 2, Screen.height / 15), "Exit"))
			{
				Application.Quit();
			}
			//acoustick Options
			GUI.Label(new Rect(Screen.width / 4, Screen.height / 1.57f, 500, 100), "Music volume:");
			// The 0.01 minimum keeps a saved volume above zero, which GameController needs in
			// order to restore it.
			hSliderValue = GUI.HorizontalSlider(new Rect(Screen.width / 4, Screen.height / 1.5f, (Screen.width/ 2), (Screen.height / 15)), hSliderValue, 0.01f, 1f);							
			AudioListener.volume = hSliderValue; // value use for SliderBar sintck

		}
	}
}
