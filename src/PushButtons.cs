/*
 * Writes this button's name into the first empty CheckButtons slot when the Player touches it.
 * Once all three slots are full, later presses change nothing.
 */
using UnityEngine;

public class PushButtons : MonoBehaviour {
	
void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == (GameObject.Find("Player").gameObject).name)
        {
           if(CheckButtons.FirstBut==null){
		   
		   		      CheckButtons.FirstBut=gameObject.name; }
		  
		   
else if(CheckButtons.SecondBut==null){CheckButtons.SecondBut=gameObject.name;}
		  
		   else if(CheckButtons.ThirdBut==null){CheckButtons.ThirdBut=gameObject.name;}
		
		   }
    }
	
}
