/*
 * When Loft001 enters, starts the water splash, then three seconds later stops three fire emitters
 * and sets fireIsDisabled, the static flag DeathIFFIre checks before killing the Player.
 */
using UnityEngine;
using System.Collections;

public class waterSplash : MonoBehaviour {
	
	public static bool fireIsDisabled;
	
	/// <summary>
	/// Clears the static flag on each level start so fire is deadly again.
	/// </summary>
	void Start () {
		fireIsDisabled = false;
	}
	
	
	IEnumerator DisableFire()
    {
        yield return new WaitForSeconds(3.0f);     
		
		GameObject.Find("InnerCore").particleEmitter.emit=false;
		
		GameObject.Find("OuterCore").particleEmitter.emit=false;
		
		GameObject.Find("Smoke").particleEmitter.emit=false;
		
		
		fireIsDisabled=true;

    }
	

	void OnTriggerEnter (Collider other) {
        if(other.gameObject.name == (GameObject.Find("Loft001").gameObject).name){
		
		GameObject.Find("WaterSplash").particleEmitter.emit=true;
		
		StartCoroutine(DisableFire());
		
    }
   }
	
}
