using UnityEngine;

/// <summary>
/// Class describe actions after collide with BoomCollider
/// Object PREAFAB
/// </summary>
public class GameController : MonoBehaviour {

	// Static vartiables to use for global usefull scopes
	public static int tempScore;
	/// <summary>
	/// Static fields outlive scene loads, so Start resets them on every level start.
	/// </summary>
	public static string Levelname;
	public static float startGameTime;
	public static float endGameTime;
	public AudioClip ScoreClip; // sound when we take coin
	public AudioClip JumpClip; // sound jump! when Player jump
	public static string UserSelectedMat;

	//Texst 3D level for MainMenu
	private TextMesh Score3D;

	
	void Start()
	{

		GameObject.Find("LevelText3d").GetComponent<TextMesh> ().text = "Level " + Application.loadedLevel.ToString ();

		// Statics outlive scene loads, so the checkpoint flag is cleared on each level start.
		EndOfLevel.CheckPoint = false;
		// if user select material, than set this material to main player ball
		if (UserSelectedMat != null)
		{			
			Material material = Resources.Load(UserSelectedMat, typeof(Material)) as Material;		
			GameObject.Find("Player").renderer.material = material;		
		}
		

		startGameTime = Time.time; // record actual time to combine result after level complete		
		tempScore = 0; // reset score to 0
		Levelname = Application.loadedLevelName; // current level name
		
		//if saved volume is "more then zero", restore it.
		if (PlayerPrefs.GetFloat ("volume") > 0) {
			// GetFloat returns 0 when no volume was saved, so 0 means keep the default; the
			// slider's 0.01 minimum keeps a saved value above 0.
			AudioListener.volume = PlayerPrefs.GetFloat("volume"); //restore Music volume level
			GamePause.hSliderValue = PlayerPrefs.GetFloat("volume"); //this file is a parameter for Volumy slider
		}

		GameObject joyReset = GameObject.Find("jReset");
		GameObject camLeft = GameObject.Find("jCamLeft");
		GameObject camRight = GameObject.Find("jCamRight");
		GameObject camZoomButton = GameObject.Find("jCamZm");
		camRight.transform.position = Vector3.zero;
		camLeft.transform.position = Vector3.zero;
		joyReset.transform.position = Vector3.zero;
		camZoomButton.transform.position = Vector3.zero;
	}



   //timer
	void Update()
	{
		if (!EndOfLevel.LevelComplete)
		{
			// Follows Time.time until the level is complete, then freezes; started at 12 s and
			// completed at 95.5 s leaves 83.5 s between the two times.
			endGameTime = Time.time;
		}	
	}

	
	/// <summary>
	/// Every branch compares names with an object found in the scene, so each named object must
	/// exist in the loaded level.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{

		// if player's object collides with Deathplane
		if(other.gameObject.name == GameObject.Find("DeathPlane").gameObject.name)
		{
			EndOfLevel.PlayerDied = true;
		}
		//if Player's  Collider touches CheckPoint box
		if (other.gameObject.name == GameObject.Find("CheckPointPos").gameObject.name)
		{
			EndOfLevel.CheckPoint = true;
		}
		// if Player collides with scores(coins) - yellow text
		if (other.gameObject.tag == "scores")
		{
			//+80 scores for each coin

			tempScore += 80;			
			// setup text on the main gui and 3d world "text mesh"
			GameObject.Find("ScoreText").guiText.text = tempScore.ToString();			
			GameObject.Find("ScoreText3d").GetComponent<TextMesh> ().text = GameObject.Find("ScoreText").guiText.text;
			//removing coin collider and renderer
			Collider c = GameObject.Find(other.gameObject.name).collider;
			// Disabled and hidden rather than destroyed, so the same coin cannot be scored twice.
			c.enabled = false;
			GameObject.Find(other.gameObject.name).renderer.enabled = false;
			//play particle animation when pick coin
			GameObject.Find(other.gameObject.name + "glow").particleSystem.Play();			
			//play music
			audio.PlayOneShot(ScoreClip);			
		}
		//if collider for ball must be paper
		if(other.gameObject.name == GameObject.Find("Paper_mat").gameObject.name)
		{
			Material material = Resources.Load("ballPaper", typeof(Material)) as Material;//search texture
			GameObject.Find("Player").renderer.material = material; // set material
			
			GameObject.Find("Player").rigidbody.mass = 1.5f; //set new parameters
			GameObject.Find("Player").rigidbody.drag = 8f;
			GameObject.Find("Player").rigidbody.angularDrag = 0f;
			//start particle animation
			GameObject.Find("glow_paper").particleSystem.Play();
			//removing paper Dollar Sign
			Collider c = GameObject.Find(other.gameObject.name).collider;
			c.enabled = false;
			GameObject.Find("Paper_mat").renderer.enabled = false;
		}
		//if collider for ball must be default material
		if(other.gameObject.name == GameObject.Find("Default_mat").gameObject.name)
		{
			Material material = Resources.Load("ballDefault", typeof(Material)) as Material; 
			GameObject.Find("Player").renderer.material = material;
			
			// Restores the ball physics that the paper pickup changed.
			GameObject.Find("Player").rigidbody.mass = 4f;
			GameObject.Find("Player").rigidbody.drag = 1.1f;
			GameObject.Find("Player").rigidbody.angularDrag = 0.38f;

			GameObject.Find("glow_default").particleSystem.Play();
			//Removind default player sign
			Collider c = GameObject.Find(other.gameObject.name).collider;
			c.enabled = false;
			GameObject.Find("Default_mat").renderer.enabled = false;
		}

		//collide with jump trigger - need to enable additional Impulse -W-    
		//Object must be place in the air to prevent combining with normal environment
		if (other.gameObject.name == GameObject.Find("jmp").gameObject.name)
		{
			// One AddForce in the default force mode lasts one physics step: with a 0.02 s step
			// and mass 4 that is 1900 × 0.02 / 4 = 9.5 m/s upward.
			GameObject.Find("Player").rigidbody.AddForce(new Vector3(0,1900,0));
			//play sound
			audio.PlayOneShot(JumpClip);				
		}
		// same method as jmp, but jmpZnegative collider used to impulse to straight down from the sky, we use
		// this method to prevent Player to bounse off the track. 
		if (other.gameObject.name == GameObject.Find("jmpZnegative").gameObject.name)
		{			
			// Applied once on entry along negative Z; the fast and medium triggers use 12000 and
			// 4000.
			GameObject.Find("Player").rigidbody.AddForce(new Vector3(0,0,-18000));			
		}
		if (other.gameObject.name == GameObject.Find("jmpZnegativeMedium").gameObject.name)
		{			
			GameObject.Find("Player").rigidbody.AddForce(new Vector3(0,0,-4000));			
		}

		if (other.gameObject.name == GameObject.Find("jmpZnegativeFast").gameObject.name)
		{			
			GameObject.Find("Player").rigidbody.AddForce(new Vector3(0,0,-12000));			
		}
	}
	
}
