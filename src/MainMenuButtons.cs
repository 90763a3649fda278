/*
 * Drives the main menu. Start adds up the saved EXP, gives completed level buttons the unlocked
 * material, locks the three gated buttons whose EXP threshold is not met, and greys out finished
 * holiday buttons. OnMouseDown picks its action from the name of the object it sits on: load a
 * level, open a web address, run the two-step reset, or quit. Each button object carries its own
 * instance, so each runs Start and keeps its own EXP total for its own gate check.
 */
using UnityEngine;

public class MainMenuButtons : MonoBehaviour {
	
	/// <summary>
	/// EXP totals that open levels 18, 19 and 20; Start and OnMouseDown both compare totLevels
	/// against them.
	/// </summary>
	int NeedForLevel_18=5000;
	int NeedForLevel_19=9000;
	int NeedForLevel_20=12000;
	/// <summary>
	/// Running EXP sum, built only in Start; it starts at the int default of zero and is never
	/// reset.
	/// </summary>
	int totLevels;
	/// <summary>
	/// Loop counter, kept as a field although only Start uses it.
	/// </summary>
	int i;
	
	void Start () { 
	
		i=1;
		// Reads keys 1_level up to (levelCount minus 1)_level; with 4 scenes in the build it reads
		// 1_level, 2_level and 3_level.
		while(i!=Application.levelCount){   // reading total earned EXP
			
			// GetInt returns 0 for an absent key, so unplayed levels add nothing.
			totLevels=totLevels + PlayerPrefs.GetInt(i+"_level"); 
			
			i=i+1;
			
		}
		
		// Materials are looked up by resource name; the as-cast yields null if the asset is not a
		// Material.
		Material unlocked = Resources.Load("button1", typeof(Material)) as Material;
		Material locked = Resources.Load("Lock", typeof(Material)) as Material;
		Material disabled = Resources.Load("butX", typeof(Material)) as Material;
		
		
		  // Each block marks a button unlocked only when its N_levelDone flag equals 1; other
		  // buttons keep the material the scene gave them.
		  if(PlayerPrefs.GetInt("1_levelDone")==1){
			    
			   GameObject.Find("but1").renderer.material=unlocked;
		
		   }
		   
		     if(PlayerPrefs.GetInt("2_levelDone")==1){
			    
			   GameObject.Find("but2").renderer.material=unlocked;
		
		   }
		   
		     if(PlayerPrefs.GetInt("3_levelDone")==1){
			    
			   GameObject.Find("but3").renderer.material=unlocked;
		
		   }
		   
		     if(PlayerPrefs.GetInt("4_levelDone")==1){
			    
			   GameObject.Find("but4").renderer.material=unlocked;
		
		   }
		   
		     if(PlayerPrefs.GetInt("5_levelDone")==1){
			    
			   GameObject.Find("but5").renderer.material=unlocked;
		
		   }
		   
		     if(PlayerPrefs.GetInt("6_levelDone")==1){
			    
			   GameObject.Find("but6").renderer.material=unlocked;
		
		   }
		   
		     if(PlayerPrefs.GetInt("7_levelDone")==1){
			    
			   GameObject.Find("but7").renderer.material=unlocked;
		
		   }
		   
		     if(PlayerPrefs.GetInt("8_levelDone")==1){
			    
			   GameObject.Find("but8").renderer.material=unlocked;
		
		   }
		   
		     if(PlayerPrefs.GetInt("9_levelDone")==1){
			    
			   GameObject.Find("but9").renderer.material=unlocked;
		
		   }
		   
		     if(PlayerPrefs.GetInt("10_levelDone")==1){
			    
			   GameObject.Find("but10").renderer.material=unlocked;
		
		   }
		   
		     if(PlayerPrefs.GetInt("11_levelDone")==1){
			    
			   GameObject.Find("but11").renderer.material=unlocked;
		
		   }
		   
		     if(PlayerPrefs.GetInt("12_levelDone")==1){
			    
			   GameObject.Find("but12").renderer.material=unlocked;
		
		   }
		   
		     if(PlayerPrefs.GetInt("13_levelDone")==1){
			    
			   GameObject.Find("but13").renderer.material=unlocked;
		
		   }
		   
		     if(PlayerPrefs.GetInt("14_levelDone")==1){
			    
			   GameObject.Find("but14").renderer.material=unlocked;
		
		   }
		   
		     if(PlayerPrefs.GetInt("15_levelDone")==1){
			    
			   GameObject.Find("but15").renderer.material=unlocked;
		
		   }
		   
		     if(PlayerPrefs.GetInt("16_levelDone")==1){
			    
			   GameObject.Find("but16").renderer.material=unlocked;
		
		   }
		   
		     if(PlayerPrefs.GetInt("17_levelDone")==1){
			    
			   GameObject.Find("but17").renderer.material=unlocked;
		
		   }
		   
		     if(PlayerPrefs.GetInt("18_levelDone")==1){
			    
			   GameObject.Find("but18").renderer.material=unlocked;
		
		   }
		   
		     if(PlayerPrefs.GetInt("19_levelDone")==1){
			    
			   GameObject.Find("but19").renderer.material=unlocked;
		
		   }
		   
		     if(PlayerPrefs.GetInt("20_levelDone")==1){
			    
			   GameObject.Find("but20").renderer.material=unlocked;
		
		   }
		   
		 
		 
		 // Runs after the done checks, so a finished gated button still shows locked while EXP is
		 // short; for example, 6000 EXP locks but20 and but19 but leaves but18, since 6000 is not
		 // below 5000.
		 if(totLevels < NeedForLevel_20){
			    
			   GameObject.Find("but20").renderer.material=locked;
		
		   } // Bonus 2
		 
		 if(totLevels < NeedForLevel_19){
			    
			   GameObject.Find("but19").renderer.material=locked;
		
		   } // Bonus 1
		 
		 if(totLevels < NeedForLevel_18){  
			    
			   GameObject.Find("but18").renderer.material=locked;
		
		   } // Movielevel
		   
		     // Buttons 24 to 27 get the unlocked material when done and have no EXP gate.
		     if(PlayerPrefs.GetInt("24_levelDone")==1){
			    
			   GameObject.Find("but24").renderer.material=unlocked;
		
		   }
		   
		     if(PlayerPrefs.GetInt("25_levelDone")==1){
			    
			   GameObject.Find("but25").renderer.material=unlocked;
		
		   }
		   
		     if(PlayerPrefs.GetInt("26_levelDone")==1){
			    
			   GameObject.Find("but26").renderer.material=unlocked;
		
		   }
		   
		     if(PlayerPrefs.GetInt("27_levelDone")==1){
			    
			   GameObject.Find("but27").renderer.material=unlocked;
		
		   }   
		   
		   
		     // Finished holiday buttons switch to the disabled material; the flag numbers do not
		     // follow button order, since XMAS2 reads 33, XMAS3 31 and XMAS4 32. Only the look
		     // changes, as OnMouseDown still loads them.
		     if(PlayerPrefs.GetInt("30_levelDone")==1){
			    
			   GameObject.Find("XMAS1").renderer.material=disabled;
		
		   }
		   
		     if(PlayerPrefs.GetInt("33_levelDone")==1){
			    
			   GameObject.Find("XMAS2").renderer.material=disabled;
		
		   }
		   
		     if(PlayerPrefs.GetInt("31_levelDone")==1){
			    
			   GameObject.Find("XMAS3").renderer.material=disabled;
		
		   }
		   
		     if(PlayerPrefs.GetInt("32_levelDone")==1){
			    
			   GameObject.Find("XMAS4").renderer.material=disabled;
		
		   }
		 
		
}



/// <summary>
/// Unity calls this when the pointer is pressed over this object's collider. Every test compares
/// this object's own name against a different string, so at most one branch runs per click.
/// </summary>
void OnMouseDown () {
	
		
	   if (name == "but1") { 
		   
		     // Shows the Loading overlay, then requests build index 1; buttons 2 to 17 follow the
		     // same pattern with their own index.
		     GameObject.Find("Loading").renderer.enabled=true;
		 
		   Application.LoadLevel(1);
		   
		   } 
	   
	    if (name == "but2") { 
		
		     GameObject.Find("Loading").renderer.enabled=true;
		   
		   Application.LoadLevel(2);
		   
		  
		   } 
		   
		if (name == "but3") { 
		
		     GameObject.Find("Loading").renderer.enabled=true;
		 
		   Application.LoadLevel(3);
		   
		   } 
		   
		if (name == "but4") { 
		
		     GameObject.Find("Loading").renderer.enabled=true;
		 
		   Application.LoadLevel(4);
		   
		   } 
		   
		if (name == "but5") { 
		
		     GameObject.Find("Loading").renderer.enabled=true;
		 
		   Application.LoadLevel(5);
		   
		   } 
		   
		if (name == "but6") { 
		
		     GameObject.Find("Loading").renderer.enabled=true;
		 
		   Application.LoadLevel(6);
		   
		   } 
		   
		if (name == "but7") { 
		
		     GameObject.Find("Loading").renderer.enabled=true;
		 
		   Application.LoadLevel(7);
		   
		   } 
		   
		if (name == "but8") { 
		
		     GameObject.Find("Loading").renderer.enabled=true;
		 
		   Application.LoadLevel(8);
		   
		   } 
		   
		if (name == "but9") { 
		
		     GameObject.Find("Loading").renderer.enabled=true;
		 
		   Application.LoadLevel(9);
		   
		   } 
		   
		if (name == "but10") { 
		
		     GameObject.Find("Loading").renderer.enabled=true;
		 
		   Application.LoadLevel(10);
		   
		   } 
		   
		   
		if (name == "but11") { 
		
		     GameObject.Find("Loading").renderer.enabled=true;
		 
		   Application.LoadLevel(11);
		   
		   } 
		   	
		   
		if (name == "but12") { 
		
		     GameObject.Find("Loading").renderer.enabled=true;
		 
		   Application.LoadLevel(12);
		   
		   } 		   
		
		if (name == "but13") { 
		
		     GameObject.Find("Loading").renderer.enabled=true;
		 
		   Application.LoadLevel(13);
		   
		   } 
		   
		if (name == "but14") { 
		
		     GameObject.Find("Loading").renderer.enabled=true;
		 
		   Application.LoadLevel(14);
		   
		   } 
		   
		   
		if (name == "but15") { 
		
		     GameObject.Find("Loading").renderer.enabled=true;
		 
		   Application.LoadLevel(15);
		   
		   } 		   
		
		if (name == "but16") { 
		
		     GameObject.Find("Loading").renderer.enabled=true;
		 
		   Application.LoadLevel(16);
		   
		   } 
		   
		if (name == "but17") { 
		
		     GameObject.Find("Loading").renderer.enabled=true;
		 
		   Application.LoadLevel(17);
		   
		   } 
		   
		   
		// Gated by this instance's EXP total; below the threshold the click does nothing, matching
		// the locked material set in Start.
		if (name == "but18" && totLevels >= NeedForLevel_18) {   // Movie Level
		
		     GameObject.Find("Loading").renderer.enabled=true;
		 
		   Application.LoadLevel(18);
		   
		   } 
		   
		   
		if (name == "but19" && totLevels >= NeedForLevel_19) {  // Bonus 1
		
		     GameObject.Find("Loading").renderer.enabled=true;
		 
		   Application.LoadLevel(19);
		   
		   } 
		   
		   
		if (name == "but20" && totLevels >= NeedForLevel_20) {  //Bonus 2
		
		     GameObject.Find("Loading").renderer.enabled=true;
		 
		   Application.LoadLevel(20);
		   
		   } 
		
		// Buttons 24 to 27 load by build index with no EXP gate.
		if (name == "but24") { 
		
		     GameObject.Find("Loading").renderer.enabled=true;
		 
		   Application.LoadLevel(24);
		   
		   } 
		
		if (name == "but25") { 
		
		     GameObject.Find("Loading").renderer.enabled=true;
		 
		   Application.LoadLevel(25);
		   
		   } 
		   
		if (name == "but26") { 
		
		     GameObject.Find("Loading").renderer.enabled=true;
		 
		   Application.LoadLevel(26);
		   
		   } 
		   
		if (name == "but27") { 
		
		     GameObject.Find("Loading").renderer.enabled=true;
		 
		   Application.LoadLevel(27);
		   
		   } 
		   
		  // Holiday levels load by scene name; XMAS1 opens 30_level, the scene whose 30_levelDone
		  // flag Start checks for it.
		  if (name == "XMAS1") { 
		   GameObject.Find("Loading").renderer.enabled=true;
		 
		   Application.LoadLevel("30_level");	   
		     
		   } 
		   
		  if (name == "XMAS2") { 
		   GameObject.Find("Loading").renderer.enabled=true;
		 
		   Application.LoadLevel("33_level");	   
		     
		   } 
		   
		  if (name == "XMAS3") { 
		   GameObject.Find("Loading").renderer.enabled=true;
		 
		   Application.LoadLevel("31_level");	   
		     
		   } 

		  if (name == "XMAS4") { 
		   GameObject.Find("Loading").renderer.enabled=true;
		 
		   Application.LoadLevel("32_level");	   
		     
		   } 
		   
		
	   // Loads the about scene by name without showing the Loading overlay.
	   if (name == "AboutBut") { 
		  
		   Application.LoadLevel("about");	   
		     
		   } 
		   
		 
		    
		  // Opens an external web address; the menu scene stays loaded.
		  if (name == "DownloadBT3D") {  
		   Application.OpenURL("https://play.google.com/store/apps/details?id=com.cydavio.RollerBot");
		   } 
		   
		   
		 // First step of a two-click reset: shows OK and Cancel and enables their colliders so
		 // their clicks reach the branches below.
		 if (name == "RESETSC") {  
		
		   GameObject.Find("ButCancel").renderer.enabled=true;
		   GameObject.Find("ButOK").renderer.enabled=true;
		   GameObject.Find("ButOK").collider.enabled=true;
			 GameObject.Find("ButCancel").collider.enabled=true;
		   
		   } 
		   
		   
		   // Hides both confirmation buttons and disables their colliders so they stop receiving
		   // clicks.
		   if (name == "ButCancel") {  
		   
		    GameObject.Find("ButCancel").renderer.enabled=false;
		   GameObject.Find("ButOK").renderer.enabled=false;
		    GameObject.Find("ButOK").collider.enabled=false;
			 GameObject.Find("ButCancel").collider.enabled=false;
		   } 
		   
		    // Confirmed reset: the confirmation buttons are hidden, every PlayerPrefs key is
		    // erased, including done flags and EXP, and build index 0 is reloaded so a fresh Start
		    // reads empty data.
		    if (name == "ButOK") {  
		    
			GameObject.Find("ButCancel").renderer.enabled=false;
		   GameObject.Find("ButOK").renderer.enabled=false;
		    GameObject.Find("ButOK").collider.enabled=false;
			 GameObject.Find("ButCancel").collider.enabled=false;
			PlayerPrefs.DeleteAll();    
		  
		  	Application.LoadLevel(0); 
		   
		   } 
		   
		   // Loads build index 21 by number, while ButEgypt loads the scene named 21_level.
		   if (name == "LoadBonus") {  
		       GameObject.Find("Loading").renderer.enabled=true;
		   Application.LoadLevel(21); 
		   
		   } 
		    
			if (name == "NewLevels") {  
		  GameObject.Find("Loading").renderer.enabled=true;
		   Application.LoadLevel(32); 
		   
		   } 
		   
		    // Moves BonusLevels to a fixed local position; nothing in this script moves it back.
		    if (name == "BonusButt") {  
		   GameObject.Find("BonusLevels").transform.localPosition=new Vector3(0.6501985f, 2.216733f, -0.8553667f);
		   
		   } 
		   
		    if (name == "ButPrince") {  
		      
		       GameObject.Find("Loading").renderer.enabled=true;
		       Application.LoadLevel("28_level"); 
			   
		   } 
			
		 if (name == "ButEgypt") {  
		      
			   GameObject.Find("Loading").renderer.enabled=true;
		       Application.LoadLevel("21_level"); 
			   
		   } 
		   
		    // Application.Quit ends a built player; in the editor it has no effect.
		    if (name == "EXIT") {  
		   Application.Quit();		       
		   
		   } 
		    
			
			
     // Loads the UserMaterials scene by name after showing the Loading overlay.
     if (name == "MatButt") {  
		 
		   GameObject.Find("Loading").renderer.enabled=true;
		   			   
		   Application.LoadLevel("UserMaterials"); 
		   
		   } 
		   
		   
}



}
