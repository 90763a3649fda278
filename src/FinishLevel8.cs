/*
 * Sets EndOfLevel.LevelComplete when the Player enters this trigger, marking the level finished.
 */
using UnityEngine;

public class FinishLevel8 : MonoBehaviour {

void OnTriggerEnter (Collider other) {
       if(other.gameObject.name == (GameObject.Find("Player").gameObject).name){     
      EndOfLevel.LevelComplete=true; 
 } 
 }
	
	}
