/*
 * Runs an immediate-mode menu for a level-based game: a title screen, help and credits panels,
 * three category tabs that each open a grid of six levels, and a gun panel that launches the
 * chosen level. Start reads saved progress from PlayerPrefs into Levelnumb and marks every level
 * up to it as passed. OnGUI then draws each panel whose bool flag is set and moves between panels
 * by flipping those flags. A level button beyond Levelnumb+1 ignores clicks. Only level 1 loads
 * straight from its grid; the others set a LevelNSelected flag, which the gun panel's Play button
 * turns into a scene load.
 */
using UnityEngine;

public class Menufull : MonoBehaviour {
	
	/// <summary>
	/// Skin applied at the start of every OnGUI pass. guiSkin2 replaces it from the point where the
	/// title screen or credits are drawn until the end of that pass.
	/// </summary>
	public GUISkin guiSkin;
	public GUISkin guiSkin2;
	
	/// <summary>
	/// Panel flags read by OnGUI. Every set flag draws its panel in the same pass, so menu2 shows
	/// its category row together with whichever of level1, level2 or level3 is set. menu1 starts
	/// true, so the title screen shows first.
	/// </summary>
	public bool menu1=true;
	public bool menu2;
	public bool info;
	public bool credits;
	public bool level1; 	public bool level2; 	public bool level3;
	/// <summary>
	/// Shows the gun panel after a level from 2 to 18 is picked in a grid.
	/// </summary>
	public bool gunmenu;
	
	public Rect windowRect0 = new Rect (0, 0, 480,360);
	
	//level durumlar
	public string pass = "PASSED";
	/// <summary>
	/// Label text appended to each level button after a tab. Start sets it to pass for levels 1
	/// through Levelnumb, and an unset label adds nothing after the tab.
	/// </summary>
	public string Level1Passed; 	public string Level2Passed; 	public string Level3Passed; 	public string Level4Passed; 	public string Level5Passed; 	public string Level6Passed;
	public string Level7Passed; 	public string Level8Passed; 	public string Level9Passed; 	public string Level10Passed; 	public string Level11Passed; 	public string Level12Passed;
	public string Level13Passed; 	public string Level14Passed; 	public string Level15Passed; 	public string Level16Passed; 	public string Level17Passed; 	public string Level18Passed;
	public string Level19Passed; 	public string Level20Passed; 	public string Level21Passed; 	public string Level22Passed; 	public string Level23Passed; 	public string Level24Passed;
	
	//levellar oynamak icin
	public bool Level1Selected; 	public bool Level2Selected; 	public bool Level3Selected; 	public bool Level4Selected; 	public bool Level5Selected; 	public bool Level6Selected;
	/// <summary>
	/// A grid click on levels 1 to 18 sets the matching Selected flag. The gun panel's Play loads
	/// the scene for any set flag, and its Back clears them all.
	/// </summary>
	public bool Level7Selected; 	public bool Level8Selected; 	public bool Level9Selected; 	public bool Level10Selected; 	public bool Level11Selected; 	public bool Level12Selected;
	public bool Level13Selected; 	public bool Level14Selected; 	public bool Level15Selected; 	public bool Level16Selected; 	public bool Level17Selected; 	public bool Level18Selected;
	public bool Level19Selected; 	public bool Level20Selected; 	public bool Level21Selected; 	public bool Level22Selected; 	public bool Level23Selected; 	public bool Level24Selected;
	
	/// <summary>
	/// Highest level reached, taken in Start from the larger of the saved Levelnumber and Level
	/// keys. Level n is clickable when Levelnumb+1 &gt;= n.
	/// </summary>
	public int Levelnumb;
	
	
	// Use this for initialization
	void Start () {
		
		// PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install gives Levelnumb 0:
		// only level 1 is open and no label is marked. Example: Levelnumber 4 and Level 6 give 6,
		// which is written back, so the best value persists even if Level is lower on a later run.
		Levelnumb = PlayerPrefs.GetInt("Levelnumber");
		if(PlayerPrefs.GetInt("Level") > Levelnumb){ 
			Levelnumb = PlayerPrefs.GetInt("Level");
		}
		PlayerPrefs.SetInt("Levelnumber", (Levelnumb));
		
		// A stored reload of "true" opens the category screen instead of the title. Resetting it
		// to "false" right after makes that apply to one menu load only.
		if(PlayerPrefs.GetString("reload") == "true"){
			menu1 = false;
			menu2 = true;
		}
		PlayerPrefs.SetString("reload", "false");
		
		// Marks levels 1 to Levelnumb as passed, one branch per value. Level 1 has its own if, and
		// the chain from 2 to 18 is separate, so Levelnumb 1 is handled only by this first test.
		// Values of 0, below 0 or above 18 match no branch and leave all labels unset; for
		// example, Levelnumb 19 shows no level as passed.
		if(Levelnumb == 1){	Level1Passed = pass; }
		
		if(Levelnumb == 2){	Level1Passed = pass;
							Level2Passed = pass; }
		
		else if(Levelnumb == 3){ Level1Passed = pass;
							Level2Passed = pass;
							Level3Passed = pass; }
		
		else if(Levelnumb == 4){ Level1Passed = pass;
							Level2Passed = pass;
							Level3Passed = pass;
							Level4Passed = pass; }
		
		else if(Levelnumb == 5){ Level1Passed = pass;
							Level2Passed = pass;
							Level3Passed = pass;
							Level4Passed = pass;
							Level5Passed = pass; }
		
		else if(Levelnumb == 6){ Level1Passed = pass;
							Level2Passed = pass;
							Level3Passed = pass;
							Level4Passed = pass;
							Level5Passed = pass;
							Level6Passed = pass; }
		
		else if(Levelnumb == 7){ Level1Passed = pass;
							Level2Passed = pass;
							Level3Passed = pass;
							Level4Passed = pass;
							Level5Passed = pass;
							Level6Passed = pass;
							Level7Passed = pass; }
		
		else if(Levelnumb == 8){ Level1Passed = pass;
							Level2Passed = pass;
							Level3Passed = pass;
							Level4Passed = pass;
							Level5Passed = pass;
							Level6Passed = pass;
							Level7Passed = pass;
							Level8Passed = pass; }
		
		else if(Levelnumb == 9){ Level1Passed = pass;
							Level2Passed = pass;
							Level3Passed = pass;
							Level4Passed = pass;
							Level5Passed = pass;
							Level6Passed = pass;
							Level7Passed = pass;
							Level8Passed = pass;
							Level9Passed = pass; }
		
		else if(Levelnumb == 10){ Level1Passed = pass;
							Level2Passed = pass;
							Level3Passed = pass;
							Level4Passed = pass;
							Level5Passed = pass;
							Level6Passed = pass;
							Level7Passed = pass;
							Level8Passed = pass;
							Level9Passed = pass;
							Level10Passed = pass; }
		
		else if(Levelnumb == 11){ Level1Passed = pass;
							Level2Passed = pass;
							Level3Passed = pass;
							Level4Passed = pass;
							Level5Passed = pass;
							Level6Passed = pass;
							Level7Passed = pass;
							Level8Passed = pass;
							Level9Passed = pass;
							Level10Passed = pass;
							Level11Passed = pass; }
		
		else if(Levelnumb == 12){ Level1Passed = pass;
							Level2Passed = pass;
							Level3Passed = pass;
							Level4Passed = pass;
							Level5Passed = pass;
							Level6Passed = pass;
							Level7Passed = pass;
							Level8Passed = pass;
							Level9Passed = pass;
							Level10Passed = pass;
							Level11Passed = pass;
							Level12Passed = pass; }
		
		else if(Levelnumb == 13){ Level1Passed = pass;
							Level2Passed = pass;
							Level3Passed = pass;
							Level4Passed = pass;
							Level5Passed = pass;
							Level6Passed = pass;
							Level7Passed = pass;
							Level8Passed = pass;
							Level9Passed = pass;
							Level10Passed = pass;
							Level11Passed = pass;
							Level12Passed = pass;
							Level13Passed = pass;}
		
		else if(Levelnumb == 14){ Level1Passed = pass;
							Level2Passed = pass;
							Level3Passed = pass;
							Level4Passed = pass;
							Level5Passed = pass;
							Level6Passed = pass;
							Level7Passed = pass;
							Level8Passed = pass;
							Level9Passed = pass;
							Level10Passed = pass;
							Level11Passed = pass;
							Level12Passed = pass;
							Level13Passed = pass;
							Level14Passed = pass;}
		
		else if(Levelnumb == 15){ Level1Passed = pass;
							Level2Passed = pass;
							Level3Passed = pass;
							Level4Passed = pass;
							Level5Passed = pass;
							Level6Passed = pass;
							Level7Passed = pass;
							Level8Passed = pass;
							Level9Passed = pass;
							Level10Passed = pass;
							Level11Passed = pass;
							Level12Passed = pass;
							Level13Passed = pass;
							Level14Passed = pass;
							Level15Passed = pass;
							 }
		
		else if(Levelnumb == 16){ Level1Passed = pass;
							Level2Passed = pass;
							Level3Passed = pass;
							Level4Passed = pass;
							Level5Passed = pass;
							Level6Passed = pass;
							Level7Passed = pass;
							Level8Passed = pass;
							Level9Passed = pass;
							Level10Passed = pass;
							Level11Passed = pass;
							Level12Passed = pass;
							Level13Passed = pass;
							Level14Passed = pass;
							Level15Passed = pass;
							Level16Passed = pass;
							 }
		
		else if(Levelnumb == 17){ Level1Passed = pass;
							Level2Passed = pass;
							Level3Passed = pass;
							Level4Passed = pass;
							Level5Passed = pass;
							Level6Passed = pass;
							Level7Passed = pass;
							Level8Passed = pass;
							Level9Passed = pass;
							Level10Passed = pass;
							Level11Passed = pass;
							Level12Passed = pass;
							Level13Passed = pass;
							Level14Passed = pass;
							Level15Passed = pass;
							Level16Passed = pass;
							Level17Passed = pass;
							 }
		
		else if(Levelnumb == 18){ Level1Passed = pass;
							Level2Passed = pass;
							Level3Passed = pass;
							Level4Passed = pass;
							Level5Passed = pass;
							Level6Passed = pass;
							Level7Passed = pass;
							Level8Passed = pass;
							Level9Passed = pass;
							Level10Passed = pass;
							Level11Passed = pass;
							Level12Passed = pass;
							Level13Passed = pass;
							Level14Passed = pass;
							Level15Passed = pass;
							Level16Passed = pass;
							Level17Passed = pass;
							Level18Passed = pass;
							 }
	}
	
	void OnGUI(){
		
		// The default skin is set again on every pass, because the title and credits switch
		// GUI.skin to guiSkin2 for the rest of the pass.
		GUI.skin = guiSkin;
		
		if(menu1){
			
			GUI.skin = guiSkin2;
			GUI.Box (new Rect (140, 40, 200, 55), "ITURRET");
			
			// Each handler plays the attached AudioSource and swaps flags. Blocks further down in
			// the same OnGUI pass already see the new values, so PLAY draws the category row at
			// once.
			if(GUI.Button (new Rect(160 ,100,160,50),"PLAY")){
				audio.Play();
				menu2 = true;
				menu1 = false;
			}
			if(GUI.Button (new Rect(160 ,210,160,50),"CREDITS")){
				audio.Play();
				menu1 = false;
				credits = true;
			}
			if(GUI.Button (new Rect(160 ,155,160,50),"HELP")){
				audio.Play();
				menu1 = false;
				info = true;
			}
		}
		if(info){
			GUI.Box(new Rect(100, 100, 200, 200), "There will be help available");
			
			// Back from help returns to the title without playing the sound, unlike the other
			// buttons.
			if(GUI.Button(new Rect(3,278,120,40),"Back")){
				info = false;
				menu1 = true;
			}
			} //info
		
		if(credits){
			
			GUI.skin = guiSkin2;
			
			GUI.Box (new Rect (140, 40, 200, 55), "ITURRET");
			
			// The whole credits line is a button, and clicking it returns to the title screen.
			if(GUI.Button(new Rect(65,150,350,60),"CREATED BY ALEX SAMPLE")){
				audio.Play();
				credits = false;
				menu1 = true;
			}
		}//credits
		
		if(menu2){
			// Back clears all three grid flags as well as menu2, so returning to the title also
			// hides any open level grid.
			if(GUI.Button(new Rect(5,278,60,40),"Back")){
				audio.Play();
				menu2 = false;
				level1 = false;
				level2 = false;
				level3 = false;
				menu1 = true;
			}
			
			// The three category buttons are exclusive: each one sets its own grid flag and clears
			// the other two, choosing levels 1-6, 7-12 or 13-18.
			if(GUI.Button(new Rect(20, 30,140, 40),"SECURITY LINE")){
				audio.Play();
				level1 = true;
				level2 = false;
				level3 = false;
			}
			if(GUI.Button(new Rect(170, 30, 140, 40),"DEFENSE LINE")){
				audio.Play();
				level1 = false;
				level3 = false;
				level2 = true;
			}
			
			if(GUI.Button(new Rect(320, 30,140, 40),"FIRST LINE")){
				audio.Play();
				level1 = false;
				level2 = false;
				level3 = true;
			}
		}// eksen1
		
		if(level1){
			// Level 1 has no unlock test and loads its scene directly, skipping the gun panel.
			if(GUI.Button(new Rect(80,95, 90, 90),"level1\t"+ Level1Passed, new GUIStyle ("newgui"))){
    			audio.Play();
				Application.LoadLevel ("Level 1");
				level1 = false;
				menu2 = false;
				Level1Selected = true;
			}
			if(GUI.Button(new Rect(195,95, 90, 90),"level2\t"+ Level2Passed, new GUIStyle ("newgui"))){
				// Unlock test: level n opens once Levelnumb >= n-1, so with Levelnumb 3 levels 1
				// to 4 respond and a click on level 5 does nothing. A passing click hides the grid
				// and the category row and opens the gun panel.
				if(Levelnumb+1 >= 2){
				audio.Play();
				gunmenu = true;
				level1 = false;
				menu2 = false;
				Level2Selected = true;
				}
			}
			if(GUI.Button(new Rect(310,95, 90, 90),"level3\t"+ Level3Passed, new GUIStyle ("newgui"))){
				if(Levelnumb+1 >= 3){
				audio.Play();
				gunmenu = true;
				level1 = false;
				menu2 = false;
				Level3Selected = true;
				}
			}
			
			if(GUI.Button(new Rect(80,215, 90, 90),"level4\t" + Level4Passed, new GUIStyle ("newgui"))){
			   if(Levelnumb+1 >= 4){
				audio.Play();
				gunmenu = true;
				level1 = false;
				menu2 = false;
				Level4Selected = true;
			   }
			}
			
			if(GUI.Button(new Rect(195,215, 90, 90),"level5\t" + Level5Passed, new GUIStyle ("newgui"))){
				if(Levelnumb+1 >= 5){
				audio.Play();
				gunmenu = true;
				level1 = false;
				menu2 = false;
				Level5Selected = true;
				}
			}
			if(GUI.Button(new Rect(310,215, 90, 90),"level6\t"+ Level6Passed, new GUIStyle ("newgui"))){
				if(Levelnumb+1 >= 6){
				audio.Play();
				gunmenu = true;
				level1 = false;
				menu2 = false;
				Level6Selected = true;
				}
			}
		} //level1
		
		if(level2){
			// Same pattern as the first grid, for levels 7 to 12. The gun panel's Back returns to
			// menu2 but leaves level2 false, so this grid reopens only after its category is
			// clicked again.
			if(GUI.Button(new Rect(80,95, 90, 90),"level7\t" + Level7Passed, new GUIStyle ("newgui"))){
				if(Levelnumb+1 >= 7){
				audio.Play();
				gunmenu = true;
				level2 = false;
				menu2 = false;
				Level7Selected = true;
				}
			}
			
			if(GUI.Button(new Rect(195,95, 90, 90),"level8\t" + Level8Passed, new GUIStyle ("newgui"))){
				if(Levelnumb+1 >= 8){
				audio.Play();
				gunmenu = true;
				level2 = false;
				menu2 = false;
				Level8Selected = true;
				}
			}
			if(GUI.Button(new Rect(310,95, 90, 90),"level9\t"+ Level9Passed, new GUIStyle ("newgui"))){
				if(Levelnumb+1 >= 9){
				audio.Play();
				gunmenu = true;
				level2 = false;
				menu2 = false;
				Level9Selected = true;
				}
			}
			
			if(GUI.Button(new Rect(80,215, 90, 90),"level10\t" + Level10Passed, new GUIStyle ("newgui"))){
				if(Levelnumb+1 >= 10){
				audio.Play();
				gunmenu = true;
				level2 = false;
				menu2 = false;
				Level10Selected = true;
				}
			}
			
			if(GUI.Button(new Rect(195,215, 90, 90),"level11\t" + Level11Passed, new GUIStyle ("newgui"))){
				if(Levelnumb+1 >= 11){
				audio.Play();
				gunmenu = true;
				level2 = false;
				menu2 = false;
				Level11Selected = true;
				}
			}
			if(GUI.Button(new Rect(310,215, 90, 90), "level12\t"+ Level12Passed, new GUIStyle ("newgui"))){
				if(Levelnumb+1 >= 12){
				audio.Play();
				gunmenu = true;
				level2 = false;
				menu2 = false;
				Level12Selected = true;
				}
			}
		}//level2
		
		if(level3){
			// Levels 13 to 18 follow the same rule; with Levelnumb 12, only level 13 in this grid
			// responds.
			if(GUI.Button(new Rect(80,95, 90, 90),"level13\t" + Level13Passed, new GUIStyle ("newgui"))){
				if(Levelnumb+1 >= 13){
				audio.Play();
				gunmenu = true;
				level3 = false;
				menu2 = false;
				Level13Selected = true;
				}
			}
			
			if(GUI.Button(new Rect(195,95, 90, 90),"level14\t" + Level14Passed, new GUIStyle ("newgui"))){
				if(Levelnumb+1 >= 14){
				audio.Play();
				gunmenu = true;
				level3 = false;
				menu2 = false;
				Level14Selected = true;
				}
			}
			if(GUI.Button(new Rect(310,95, 90, 90),"level15\t"+ Level15Passed, new GUIStyle ("newgui"))){
				if(Levelnumb+1 >= 15){
				audio.Play();
				gunmenu = true;
				level3 = false;
				menu2 = false;
				Level15Selected = true;
				}
			}
			
			if(GUI.Button(new Rect(80,215, 90, 90),"level16\t" + Level16Passed, new GUIStyle ("newgui"))){
				if(Levelnumb+1 >= 16){
				audio.Play();
				gunmenu = true;
				level3 = false;
				menu2 = false;
				Level16Selected = true;
				}
			}
			
			if(GUI.Button(new Rect(195,215, 90, 90),"level17\t" + Level17Passed, new GUIStyle ("newgui"))){
				if(Levelnumb+1 >= 17){
				audio.Play();
				gunmenu = true;
				level3 = false;
				menu2 = false;
				Level17Selected = true;
				}
			}
			if(GUI.Button(new Rect(310,215, 90, 90),"level18\t"+ Level18Passed, new GUIStyle ("newgui"))){
				if(Levelnumb+1 >= 18){
				audio.Play();
				gunmenu = true;
				level3 = false;
				menu2 = false;
				Level18Selected = true;
				}
			}
		}//level3
		
		if(gunmenu){
			
			// The gun names and slot headers are drawn as plain boxes, which are labels only and
			// take no clicks.
			GUI.Box(new Rect(25,33,160,30),"Gun");
			GUI.Box(new Rect(25,63,160,30),"H. Gun");
			GUI.Box(new Rect(25,93,160,30),"Machinegun");
			GUI.Box(new Rect(25,123,160,30),"H. Machinegun");
			GUI.Box(new Rect(25,153,160,30),"Flamegun");
			GUI.Box(new Rect(25,183,160,30),"H. Flamegun");
			GUI.Box(new Rect(25,213,160,30),"Rocket Launcher");
			GUI.Box(new Rect(25,243,160,30),"Lasergun");
			
			GUI.Box(new Rect(185,3,90,30),"Main Gun");
			GUI.Box(new Rect(285,3,90,30),"West Gun");
			GUI.Box(new Rect(385,3,90,30),"East Gun");
			
			// Back returns to the category row and clears every Selected flag, so an earlier pick
			// does not carry over into the next visit.
			if(GUI.Button(new Rect(25,278,120,40),"Back")){
				gunmenu = false;
				menu2 = true;
				Level1Selected = false;
				Level2Selected = false;
				Level3Selected = false;
				Level4Selected = false;
				Level5Selected = false;
				Level6Selected = false;
				Level7Selected = false;
				Level8Selected = false;
				Level9Selected = false;
				Level10Selected = false;
				Level11Selected = false;
				Level12Selected = false;
				Level13Selected = false;
				Level14Selected = false;
				Level15Selected = false;
				Level16Selected = false;
				Level17Selected = false;
				Level18Selected = false;
			}
			
			if(GUI.Button(new Rect(340,278,120,40),"Play")){
				
				// Play turns each set Selected flag into a load of the scene named "Level n".
				// Normally the flag comes from the grid click that opened this panel.
				if(Level1Selected)Application.LoadLevel ("Level 1");
				if(Level2Selected)Application.LoadLevel ("Level 2");
				if(Level3Selected)Application.LoadLevel ("Level 3");
				if(Level4Selected)Application.LoadLevel ("Level 4");
				if(Level5Selected)Application.LoadLevel ("Level 5");
				if(Level6Selected)Application.LoadLevel ("Level 6");
				if(Level7Selected)Application.LoadLevel ("Level 7");
				if(Level8Selected)Application.LoadLevel ("Level 8");
				if(Level9Selected)Application.LoadLevel ("Level 9");
				if(Level10Selected)Application.LoadLevel ("Level 10");
				if(Level11Selected)Application.LoadLevel ("Level 11");
				if(Level12Selected)Application.LoadLevel ("Level 12");
				if(Level13Selected)Application.LoadLevel ("Level 13");
				if(Level14Selected)Application.LoadLevel ("Level 14");
				if(Level15Selected)Application.LoadLevel ("Level 15");
				if(Level16Selected)Application.LoadLevel ("Level 16");
				if(Level17Selected)Application.LoadLevel ("Level 17");
				if(Level18Selected)Application.LoadLevel ("Level 18");
			}
		}
	}
	
	public void OnApplicationQuit() {
		// Writes 0 under the MyInt key when the application quits; this class never reads that
		// key.
		PlayerPrefs.SetInt("MyInt", 0);
	}
}
