using UnityEngine;

public class DeathIFFIre : MonoBehaviour {
	
	/// <summary>
	/// Fire kills only until waterSplash sets its static flag; waterSplash clears it when a level starts.
	/// </summary>
	void OnTriggerEnter (Collider other) {
        if(other.gameObject.name == (GameObject.Find("Player").gameObject).name
        && waterSplash.fireIsDisabled==false){     
      EndOfLevel.PlayerDied=true; 
 } 
   }
	
	}
