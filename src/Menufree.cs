/*
 * Runs a menu built with Unity's immediate-mode GUI and uses PlayerPrefs for saved level progress.
 * Start merges two saved progress counters into Levelnumb, writes the larger one back, and marks
 * every level up to it as passed in the button captions. OnGUI then draws whichever panels the
 * boolean flags select, and buttons move between the main menu, help, credits, a level picker
 * split into three groups of six, and a gun screen by flipping those flags. Picking a level sets
 * its l-flag, and the gun screen's Play button loads the scene named for that flag.
 */
using UnityEngine;using System.Collections;
public class Menufree : MonoBehaviour
{
	public GUISkin guiSkin;
	public GUISkin guiSkin2;
	public bool menu1=true;
	public bool menu2;
	public bool info;
	public bool credits;
	public bool  level1;
	public bool level2;
	public bool level3;
	public bool gunmenu;
	public Rect windowRect0 = new Rect(0,0, 480,360);
	public string pass="PASSED";
	/// <summary>
	/// Per-level pass captions, filled in by Start for levels 1 through Levelnumb; an unset one
	/// adds nothing after the level name on its button.
	/// </summary>
	public string l1p;public string l2p;public string l3p;
	public string l4p;public string l5p;public string l6p;
	public string l7p;public string l8p;public string l9p;
	public string l10p;public string l11p;public string l12p;
	public string l13p;public string l14p;public string l15p;
	public string l16p;public string l17p;public string l18p;
	public string l19p;public string l20p;public string l21p;
	public string l22p;public string l23p;public string l24p;
	/// <summary>
	/// Per-level selection flags: a level button sets one, the gun screen's Play button loads the
	/// scene for each one that is set, and its Back button clears levels 1 to 18.
	/// </summary>
	public bool l1;public bool l2;public bool l3;
	public bool l4;public bool l5;public bool l6;
	public bool l7;public bool l8;public bool l9;
	public bool l10;public bool l11;public bool l12;
	public bool l13;public bool l14;public bool l15;
	public bool l16;public bool l17;public bool l18;
	public bool l19;public bool l20;public bool l21;
	public bool l22;public bool l23;public bool l24;
	/// <summary>
	/// Highest level reached, as merged in Start; the button for level k responds only when
	/// Levelnumb + 1 &gt;= k.
	/// </summary>
	public int Levelnumb;
	public void Start()
	{
		// Missing keys read as 0. The larger of the two saved counters wins and is stored under
		// Levelnumber. For example, Levelnumber 3 and Level 5 give Levelnumb 5, which is then
		// saved back.
		Levelnumb = PlayerPrefs.GetInt("Levelnumber");
		if(PlayerPrefs.GetInt("Level")> Levelnumb)
			Levelnumb = PlayerPrefs.GetInt("Level");
		PlayerPrefs.SetInt("Levelnumber",Levelnumb);
		// A saved reload of "true" skips the main menu and opens the level picker at once. The key
		// is reset on the next line, so later starts show the main menu again.
		if( PlayerPrefs.GetString("reload") == "true")
		{
			menu1 = false;
			menu2 = true;
		}
		PlayerPrefs.SetString("reload","false");
		// Marks levels 1 through Levelnumb as passed, one caption per level. For example,
		// Levelnumb 3 sets l1p, l2p and l3p. A value of 0 or above 18 matches no branch and leaves
		// every caption unset.
		if(Levelnumb == 1)
			l1p = pass;
		if(Levelnumb == 2){
			l1p = pass;l2p = pass;}
		else if(Levelnumb == 3){
			l1p = pass;
			l2p = pass;
			l3p = pass;}
		else if(Levelnumb == 4){
			l1p = pass;l2p = pass;l3p = pass;l4p = pass;}
		else if(Levelnumb == 5)
		{
			l1p = pass;l2p = pass;l3p = pass;l4p = pass;l5p = pass;}
		else if(Levelnumb == 6)
		{
			l1p = pass;l2p = pass;
			l3p = pass;l4p = pass;
			l5p = pass;l6p = pass;}
		else if(Levelnumb == 7)
		{
			l1p = pass;l2p = pass;l3p = pass;
			l4p = pass;l5p = pass;l6p = pass;
			l7p = pass;}
		else if(Levelnumb == 8)
		{
			l1p = pass;l2p = pass;l3p = pass;
			l4p = pass;l5p = pass;l6p = pass;
			l7p = pass;l8p = pass;}
		else if(Levelnumb == 9)
		{
			l1p = pass;l2p = pass;l3p = pass;
			l4p = pass;l5p = pass;l6p = pass;
			l7p = pass;l8p = pass;l9p = pass;}
		else if(Levelnumb == 10)
		{
			l1p = pass;l2p = pass;l3p = pass;
			l4p = pass;l5p = pass;l6p = pass;
			l7p = pass;l8p = pass;l9p = pass;
			l10p = pass;}
		else if(Levelnumb == 11)
		{
			l1p = pass;l2p = pass;l3p = pass;
			l4p = pass;l5p = pass;l6p = pass;
			l7p = pass;l8p = pass;l9p = pass;
			l10p = pass;l11p = pass;}
		else if(Levelnumb == 12)
		{
			l1p = pass;l2p = pass;l3p = pass;
			l4p = pass;l5p = pass;l6p = pass;
			l7p = pass;l8p = pass;l9p = pass;
			l10p = pass;l11p = pass;l12p = pass;}
		else if(Levelnumb == 13)
		{
			l1p = pass;l2p = pass;l3p = pass;
			l4p = pass;l5p = pass;l6p = pass;
			l7p = pass;l8p = pass;l9p = pass;
			l10p = pass;l11p = pass;l12p = pass;
			l13p = pass;}
		else if(Levelnumb == 14)
		{
			l1p = pass;l2p = pass;l3p = pass;
			l4p = pass;l5p = pass;l6p = pass;
			l7p = pass;l8p = pass;l9p = pass;
			l10p = pass;l11p = pass;l12p = pass;
			l13p = pass;l14p = pass;}
		else if(Levelnumb == 15)
		{
			l1p = pass;l2p = pass;l3p = pass;
			l4p = pass;l5p = pass;l6p = pass;
			l7p = pass;l8p = pass;l9p = pass;
			l10p = pass;l11p = pass;l12p = pass;
			l13p = pass;l14p = pass;l15p = pass;}
		else if(Levelnumb == 16)
		{
			l1p = pass;l2p = pass;l3p = pass;
			l4p = pass;l5p = pass;l6p = pass;
			l7p = pass;l8p = pass;l9p = pass;
			l10p = pass;l11p = pass;l12p = pass;
			l13p = pass;l14p = pass;l15p = pass;
			l16p = pass;}
		else if(Levelnumb == 17)
		{
			l1p = pass;l2p = pass;l3p = pass;
			l4p = pass;l5p = pass;l6p = pass;
			l7p = pass;l8p = pass;l9p = pass;
			l10p = pass;l11p = pass;l12p = pass;
			l13p = pass;l14p = pass;l15p = pass;
			l16p = pass;l17p = pass;}
		else if(Levelnumb == 18)
		{
			l1p = pass;l2p = pass;l3p = pass;
			l4p = pass;l5p = pass;l6p = pass;
			l7p = pass;l8p = pass;l9p = pass;
			l10p = pass;l11p = pass;l12p = pass;
			l13p = pass;l14p = pass;l15p = pass;
			l16p = pass;l17p = pass;l18p = pass;}
	}
	/// <summary>
	/// Runs for each GUI event and draws every panel whose flag is set, from top to bottom. A
	/// button changes flags at once, so a panel further down can appear in the same pass.
	/// </summary>
	public void OnGUI()
	{
		// guiSkin is the default. The main menu and credits switch to guiSkin2, and that skin
		// stays in effect for everything drawn after them in this call.
		GUI.skin = guiSkin;
		if(menu1 == true)
		{
			GUI.skin = guiSkin2;
			GUI.Box(new Rect(140, 40, 200, 55), "ITURRET");	
			if (GUI.Button(new Rect (160,100,160,50), "PLAY" ))
			{
				// Each menu button plays the AudioSource on this object before it changes state.
				GetComponent<AudioSource>().Play();
				menu2 = true;
				menu1 = false;
			};
			if (GUI.Button(new Rect (160,210,160,50), "CREDITS" ))
			{
				GetComponent<AudioSource>().Play();
				menu1 = false;
				credits = true;
			}
			if (GUI.Button(new Rect (160,155,160,50), "HELP"))
			{
				GetComponent<AudioSource>().Play();
				menu1 = false;
				info = true;
			}
		}
		if (info == true)
		{
			GUI.Box(new Rect(100, 100, 200, 200), "There will be help available"); 
			if (GUI.Button(new Rect(3,278,120,40), "Back"))
			{
				info = false;
				menu1 = true;
			}
		}
		if (credits == true)
		{
			GUI.skin = guiSkin2;
			GUI.Box(new Rect(140, 40, 200, 55), "ITURRET"); 
			if (GUI.Button(new Rect(65,150,350,60), "CREATED BY ALEX MORGAN"))
			{
				GetComponent<AudioSource>().Play();
				credits = false;
				menu1 = true;
			} 
		}
		if (menu2 == true)
		{
			// Back also clears the three group flags; otherwise a group's level buttons would
			// still draw over the main menu.
			if (GUI.Button(new Rect(5,278,60,40), "Back"))
			{
				GetComponent<AudioSource>().Play();
				menu2 = false;
				level1 = false;
				level2 = false;
				level3 = false;
				menu1 = true;
			}
			// The three group buttons exclude each other: each turns its group on and the other
			// two off, so only one set of six level buttons shows.
			if (GUI.Button(new Rect(20,30,140,40), "SECURITY LINE"))
			{
				GetComponent<AudioSource>().Play();
				level1=true;
				level2=false;
				level3=false;
			}
			if (GUI.Button(new Rect(170,30,140,40), "DEFENSE LINE"))
			{
				GetComponent<AudioSource>().Play();
				level1=false;
				level3=false;
				level2=true;
			}
			if (GUI.Button(new Rect(320,30,140,40), "FIRST LINE"))
			{
				GetComponent<AudioSource>().Play();
				level1=false;
				level2=false;
				level3=true;
			}
		}
		if (level1 == true)
		{
			// Level 1 has no unlock check. It loads its scene directly instead of opening the gun
			// screen. The "newgui" argument names a style looked up in the current skin.
			if (GUI.Button(new Rect(80, 95, 90,90), "level1	" + l1p, "newgui"))
			{
				GetComponent<AudioSource>().Play();
				Application.LoadLevel ("Level 1"); 
				level1=false;
				menu2 = false;
				l1 = true;
			}
			if (GUI.Button(new Rect(195, 95, 90,90), "level2	" + l2p, "newgui"))
			{
				// Unlock rule: level k accepts a press when Levelnumb + 1 >= k, so one level past
				// the highest reached is open. With Levelnumb 4, levels up to 5 open the gun
				// screen and a press on level 6 does nothing.
				if(Levelnumb + 1 >= 2)
				{
					GetComponent<AudioSource>().Play();
					// Opening the gun screen hides the picker and records the chosen level in its
					// l-flag for the Play button.
					gunmenu = true;
					level1=false;
					menu2 = false;
					l2 = true;
				}
			}
			if (GUI.Button(new Rect(310, 95, 90,90), "level3	" + l3p, "newgui"))
			{
				if(Levelnumb + 1 >= 3)
				{
					GetComponent<AudioSource>().Play();
					gunmenu = true;
					level1=false;
					menu2 = false;
					l3 = true;
				}
			}
			if (GUI.Button(new Rect(80, 215, 90,90), "level4	" + l4p,"newgui"))
			{
				if(Levelnumb + 1 >= 4)
				{
					GetComponent<AudioSource>().Play();
					gunmenu = true;
					level1=false;
					menu2 = false;
					l4 = true;
				}
			}
			if (GUI.Button(new Rect(195, 215, 90,90), "level5	" + l5p, "newgui"))
			{
				if(Levelnumb + 1 >= 5)
				{
					GetComponent<AudioSource>().Play();
					gunmenu = true;
					level1=false;
					menu2 = false;
					l5 = true;
				}
			}
			if (GUI.Button(new Rect(310,215, 90,90), "level6	" + l6p, "newgui"))
			{
				if(Levelnumb + 1 >= 6)
				{
					GetComponent<AudioSource>().Play();
					gunmenu = true;
					level1=false;
					menu2 = false;
					l6 = true;
				}
			}
		}
		
		// Second group, levels 7 to 12, with the same unlock rule and hand-off to the gun screen.
		if (level2 == true)
		{
			if (GUI.Button(new Rect(80, 95, 90,90), "level7	" + l7p, "newgui"))
			{
				if(Levelnumb + 1 >= 7)
				{
					GetComponent<AudioSource>().Play();
					gunmenu = true;
					level2=false;
					menu2 = false;
					l7 = true;
				}
			}
			if (GUI.Button(new Rect(195, 95, 90,90), "level8	" + l8p, "newgui"))
			{
				if(Levelnumb + 1 >= 8)
				{
					GetComponent<AudioSource>().Play();
					gunmenu = true;
					level2=false;
					menu2 = false;
					l8 =  true;
				}
			}
			if (GUI.Button(new Rect(310, 95, 90,90), "level9	" + l9p, "newgui"))
			{
				if(Levelnumb + 1 >= 9)
				{
					GetComponent<AudioSource>().Play();
					gunmenu = true;
					level2=false;
					menu2 = false;
					l9 = true;
				}
			}
			if (GUI.Button(new Rect(80, 215, 90,90), "level10	" + l10p, "newgui"))
			{
				if(Levelnumb + 1 >= 10)
				{
					GetComponent<AudioSource>().Play();
					gunmenu = true;
					level2=false;
					menu2 = false;
					l10 = true;
				}
			}
			if (GUI.Button(new Rect(195, 215, 90,90), "level11	" + l11p, "newgui"))
			{
				if(Levelnumb + 1 >= 11)
				{
					GetComponent<AudioSource>().Play();
					gunmenu = true;
					level2=false;
					menu2 = false;
					l11 = true;
				}
			}
			if (GUI.Button(new Rect(310, 215, 90,90), "level12	" + l12p,"newgui"))
			{
				if(Levelnumb + 1 >= 12)
				{
					GetComponent<AudioSource>().Play();
					gunmenu = true;
					level2=false;
					menu2 = false;
					l12 = true;
				}
			}
		}
		// Third group, levels 13 to 18, gated and handed off the same way.
		if(level3 == true)
		{
			
			if (GUI.Button(new Rect(80, 95, 90,90), "level13	" + l13p,"newgui"))
			{
				if(Levelnumb + 1 >= 13)
				{
					GetComponent<AudioSource>().Play();
					gunmenu = true;
					level3=false;
					menu2 = false;
					l13 = true;
				}
			}
			if (GUI.Button(new Rect(195,95, 90,90), "level14	" + l14p, "newgui"))
			{
				if(Levelnumb + 1 >= 14)
				{
					GetComponent<AudioSource>().Play();
					gunmenu = true;
					level3=false;
					menu2 = false;
					l14 = true;
				}
			}
			if (GUI.Button(new Rect(310, 95, 90,90), "level15	" + l15p, "newgui"))
			{
				if(Levelnumb + 1 >= 15)
				{
					GetComponent<AudioSource>().Play();
					gunmenu = true;
					level3=false;
					menu2 = false;
					l15 = true;
				}
			}
			if (GUI.Button(new Rect(80, 215, 90,90), "level16	" + l16p, "newgui"))
			{
				if(Levelnumb + 1 >= 16)
				{
					GetComponent<AudioSource>().Play();
					gunmenu = true;
					level3=false;
					menu2 = false;
					l16 = true;
					
				}
			}
			if (GUI.Button(new Rect(195, 215,90,90), "level17	" + l17p, "newgui"))
			{
				if(Levelnumb + 1 >= 17)
				{
					GetComponent<AudioSource>().Play();
					gunmenu = true;
					level3=false;
					menu2 = false;
					l17 = true;
					
				}
			}
			if (GUI.Button(new Rect(310, 215, 90,90), "level18	"+ l18p,"newgui"))
			{
				if(Levelnumb + 1 >= 18)
				{
					GetComponent<AudioSource>().Play();
					gunmenu = true;
					level3=false;
					menu2 = false;
					l18 = true;
				}
			}
		}
		if(gunmenu == true)
		{
			// The weapon names and turret slots are plain boxes with no input; only the Back and
			// Play buttons below react.
			GUI.Box(new Rect(25,33,160,30), "Gun");
			GUI.Box(new Rect(25,63,160,30), "H. Gun");
			GUI.Box(new Rect(25,93,160,30), "Machinegun");
			GUI.Box(new Rect(25,123,160,30), "H. Machinegun");
			GUI.Box(new Rect(25,153,160,30), "Flamegun");
			GUI.Box(new Rect(25,183,160,30), "H. Flamegun");
			GUI.Box(new Rect(25,213,160,30), "Rocket Launcher");
			GUI.Box(new Rect(25,243,160,30), "Lasergun");
			
			GUI.Box(new Rect (185,3,90,30),"Main Gun");
			GUI.Box(new Rect(285,3,90,30),"West Gun");
			GUI.Box(new Rect(385,3,90,30),"East Gun");
			if (GUI.Button(new Rect(25,278,120,40), "Back"))
			{
				// Back returns to the picker and clears every selection flag, so a later pick does
				// not leave an earlier level still set.
				gunmenu = false;
				menu2 = true;
				l1 = false;l2 = false;l3 = false;
				l4 = false;l5 = false;l6 = false;
				l7 = false;l8 = false;l9 = false;
				l10 = false;l11 = false;l12 = false;
				l13 = false;l14 = false;l15 = false;
				l16 = false;l17 = false;l18 = false;
			}
			if (GUI.Button(new Rect(340,278,120,40), "Play"))
			{
				// Each check is independent, so every set flag issues its own scene load.
				if(l1)
					Application.LoadLevel ("Level 1");
				if(l2)
					Application.LoadLevel ("Level 2");
				if(l3)
					Application.LoadLevel ("Level 3");
				if(l4)
					Application.LoadLevel ("Level 4");
				if(l5)
					Application.LoadLevel ("Level 5");
				if(l6)
					Application.LoadLevel ("Level 6");
				if(l7)
					Application.LoadLevel ("Level 7");
				if(l8)
					Application.LoadLevel ("Level 8");
				if(l9)
					Application.LoadLevel ("Level 9");
				if(l10)
					Application.LoadLevel ("Level 10");
				if(l11)
					Application.LoadLevel ("Level 11");
				if(l12)
					Application.LoadLevel ("Level 12");
				if(l13)
					Application.LoadLevel ("Level 13");
				if(l14)
					Application.LoadLevel ("Level 14");
				if(l15)
					Application.LoadLevel ("Level 15");
				if(l16)
					Application.LoadLevel ("Level 16");
				if(l17)
					Application.LoadLevel ("Level 17");
				if(l18)
					Application.LoadLevel ("Level 18");
			}
		}
	}
	/// <summary>
	/// Only MyInt is cleared here; the progress keys that Start reads and writes are left as saved.
	/// </summary>
	public void OnApplicationQuit()
	{
		PlayerPrefs.SetInt("MyInt",0); // Makes sure that MyInt is reset to 0 when ending game
	}
}
