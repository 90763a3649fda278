using UnityEngine;

public class CheckButtons : MonoBehaviour {
	
	/// <summary>
	/// Button names in press order, filled by PushButtons; null marks a free slot. These fields are
	/// static, so they survive a level reload; Start clears them.
	/// </summary>
	public static string FirstBut;
	
	public static string SecondBut;
	
	public static string ThirdBut;
	
	void Start () {
		FirstBut = null;
		SecondBut = null;
		ThirdBut = null;
	}
	
	
	/// <summary>
	/// Forces camera mode 2 every frame while this object exists.
	/// </summary>
	void Update () {
     
	if(CameraController.campos!=2){	 
	CameraController.campos=2;
}
	}
	      
		  
	void OnTriggerEnter (Collider other) {
        if(other.gameObject.name == (GameObject.Find("Player").gameObject).name){     
     
	 Debug.Log("FirstBut: "+FirstBut);
	 Debug.Log("SecondBut: "+SecondBut);
	 Debug.Log("ThirdBut: "+ThirdBut);
	 
	 
	 
	 	 // The only accepted order is 003, then 001, then 002. After a success the slots stay
	 	 // filled, so later entries succeed again.
	 	 if (FirstBut=="ChamferBox003" && SecondBut=="ChamferBox001" && ThirdBut=="ChamferBox002"){
		 
	   Debug.Log("finish");
   
  	   GameObject.Find("EndTriger").collider.enabled=true;  	 
       GameObject.Find("SmokeTrail").particleEmitter.emit=true;
	   
	   
	 }
	 
	 
	 else
	 
	 {
	 // Any other state, including fewer than three presses, clears the sequence and shows all
	 // three boxes.
	 FirstBut = null;
	 SecondBut = null;
	 ThirdBut = null;
	 
	    GameObject.Find("ChamferBox001").renderer.enabled=true; 
        GameObject.Find("ChamferBox002").renderer.enabled=true; 
	    GameObject.Find("ChamferBox003").renderer.enabled=true; 
	 
	 }
	 
	 
	}
   }
}
