using UnityEngine;

public class DeathIFFIre : MonoBehaviour {
	
	/// <summary>
	/// Fire kills only until waterSplash sets its static flag, which waterSplash clears when a level starts.
	/// </summary>
	void OnTriggerEnter (Collider other) {
        if(other.gameObject.name == (GameObject.Find("Player").gameObject).name
        && waterSplash.fireIsDisabled==false){     
      EndOfLevel.PlayerDied=true; 
 } 
   }
	
	}
