/*
 * When FireFoCanon enters, shows Sparks and starts a coroutine that waits three seconds, starts
 * the explosion emitter, removes breakWall, pushes Undercanon along positive x and hides Sparks
 * again; each entry starts its own coroutine.
 */
using UnityEngine;
using System.Collections;

public class CanonCollider : MonoBehaviour {
	
	IEnumerator CanonShoot()
    {
        yield return new WaitForSeconds(3.0f);     
		
		GameObject.Find("explosion").particleEmitter.emit=true;
		
		GameObject.Find("breakWall").renderer.enabled=false;
	   GameObject.Find("breakWall").collider.enabled=false;
	
  	 GameObject.Find("Undercanon").rigidbody.AddForce(new Vector3(130000, 0, 0));    
		
		GameObject.Find("Sparks").renderer.enabled=false;

    }
	
	void OnTriggerEnter (Collider other) {
   
   if(other.gameObject.name == (GameObject.Find("FireFoCanon").gameObject).name){
        
	GameObject.Find("Sparks").renderer.enabled=true;
		
	StartCoroutine(CanonShoot());

    }
		
   }
		
   }
