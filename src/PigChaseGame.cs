/*
 * Runs one round of a farm chase game in three modes (normal, rooster, marathon), picked by the
 * normallevel, horozkac and maraton flags. Start resets round state, reads saved progress from
 * PlayerPrefs and starts the countdown and pig-spawn coroutines. Update turns elapsed time into
 * the clock, plays a sound when the catch counter moves, and ends the round. OnGUI draws the HUD,
 * awards egg badges and handles the end-of-round upgrade and pause screens. WinGame and EndGame
 * freeze time and write stats and experience to PlayerPrefs.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class PigChaseGame : MonoBehaviour
{
    /// <summary>
    /// Catch tally shown as "HEN". It is compared with create to pick a sound, and it decides
    /// badges and experience.
    /// </summary>
    public int count;
    /// <summary>
    /// Trails count. Update moves it forward to match count, so each rise in count plays one sound.
    /// </summary>
    public int create;
    /// <summary>
    /// Seconds added to the 60-second clock. Start adds 1000 outside normal levels, so the clock
    /// there runs out only after 1063 seconds.
    /// </summary>
    public int uptime;
    public bool wonn;
    public bool isPaused;
    public bool loadcong;

    public GUISkin GameSkin;
    public GameObject chick;
    public GameObject chick1;
    public GameObject PigObject;
    public GameObject obj;
    public GameObject GoSignObject;
    public GameObject FinishSignObject;
    public GameObject EggBadge1;
    public GameObject EggBadge2;
    public GameObject EggBadge3;

    public bool pigspawn=true;

    /// <summary>
    /// A normal-level badge is awarded when count goes strictly above this value, so the first
    /// badge comes at 15 catches.
    /// </summary>
    public int level1=14;
    public int level2=24;
    public int level3=39;
    public int nextlevel;

    public string normalde1="15!";
    public string normalde2="25!";
    public string normalde3="25!";
    public string horozda1="15!";
    public string horozda2="25!";
    public string horozda3="25!";
    public string maratonda1="15!";
    public string maratonda2="25!";
    public string maratonda3="25!";

    public int exp;
    public int farml;
    public int numb;

    public bool eggcheck1;
    public bool eggcheck2;
    public bool eggcheck3;

    public bool gameover;
    public bool gamewon;
    public bool start;
    public bool nolevel;

    public int gametime=60;
    public int xval=37;
    public int xmin=-37;
    public int xmax=37;
    public int zmin=-37;
    public int ZMax=37;

    public int SavedLevelEasy;
    public int SavedLevelNormal;
    public int SavedLevelHard;
    public int SavedLevelExtra;
    public int SavedRoosterLevel;
    public int SavedMarathonLevel;

    public AudioClip ChickSound;
    public AudioClip ChickSoundAlt;
    public AudioClip ChickSoundAltTwo;
    public AudioClip ChickSoundTwo;
    public AudioClip ChickSoundThree;
    public AudioClip ChickSoundThreeAlt;
    public AudioClip PigSound;
    public AudioClip achv;

    public bool endgame;
    public bool neighborpig;
    public bool normallevel;
    public bool Fullver;
    public bool horozkac;

    public float lengthy=2;
    public int boost=15;
    /// <summary>
    /// Time.fixedTime when the round started. Every elapsed-time value in this class is
    /// Time.fixedTime minus this.
    /// </summary>
    public float timescale;
    public int boostbal;
    public bool maraton;
    public int timer;

    public bool endo;
    public bool donecatch=true;

    public Ileri target;

    /// <summary>
    /// Loops for as long as the object lives. Each pass waits a random 15 to 19 whole seconds (the
    /// int Random.Range leaves out its upper bound), shows the pig, queues the next pass through
    /// returno and raises the neighbour banner.
    /// </summary>
    public IEnumerator pigcreate () 
    {
        yield return new WaitForSeconds(UnityEngine.Random.Range(15,20));
        PigObject.SetActiveRecursively(true);
        returno();
        StartCoroutine(pigalarm());
    }

    public void returno () { StartCoroutine(pigcreate());}

    /// <summary>
    /// Keeps the "Neighbour's Pig!" banner up for 3 seconds.
    /// </summary>
    public IEnumerator pigalarm ()
    {
        neighborpig = true;
        yield return new WaitForSeconds(3);
        neighborpig = false;
    }
    public void Start()
    {
        wonn=false;

        gameover=false;
        endgame=false;
        gamewon=false;
        endo=false;
        nolevel=false;
        isPaused=false;
        wonn=false;

        uptime=0;
        count=0;
        gametime=60;
        lengthy=5;

        // The pig loop is started only on normal levels that allow spawning.
        if(normallevel && pigspawn) StartCoroutine(pigcreate());
        if(!normallevel) uptime+=1000; 
        StartCoroutine(startwait());
        // Marks time zero for the clock, the countdown and marathon timing.
        timescale=Time.fixedTime;

        // These are read once per scene, so the badge checks in OnGUI compare against the values
        // as they stood when the round started.
        SavedLevelEasy = PlayerPrefs.GetInt("L1");
        SavedLevelNormal = PlayerPrefs.GetInt("L2");
        SavedLevelHard = PlayerPrefs.GetInt("L3");
        SavedLevelExtra = PlayerPrefs.GetInt("L4");
        SavedMarathonLevel = PlayerPrefs.GetInt("M1");
        SavedRoosterLevel = PlayerPrefs.GetInt("H1");
    }

    public void Update ()
    {
        // The first 3 seconds are countdown, which is why the base is 63. Example on a normal
        // level after 13 seconds: 63 + 0 - 13 = 50.
        if(!start) gametime=63+uptime-Mathf.RoundToInt(Time.fixedTime-timescale);

        // The size of the gap chooses the sound, and create then catches up. Example: create 5 and
        // count 8 give a gap of 3, so the pig sound plays and create becomes 8.
        if(create==count-1)
        {
            create++;
            audio.PlayOneShot(ChickSound); 
        }
        else if(create==count-5)
        {
            create=create+5;
            audio.PlayOneShot(ChickSound); 
        }
        else if(create==count-3)
        {
            create=create+3;
            audio.PlayOneShot(PigSound); 
        }

        // donecatch stops this from ending the round again on later frames.
        if(endo && donecatch) { EndGame(); donecatch=false;}
        if(gametime<=0 && !endgame) { EndGame(); endgame=true;} 
        // WinGame runs before EndGame, so the win stats are sent first. Both then freeze time.
        if (wonn && !endgame) {WinGame(); EndGame(); endgame=true;}
    }

    public void OnGUI () 
    {
        GUI.skin=GameSkin;

        if(normallevel)
        {
            GUI.Box(new Rect(578, 50, 60, 30), string.Empty+normalde1);
            GUI.Box(new Rect(578, 90, 60, 30), string.Empty+normalde2);
            GUI.Box(new Rect(578, 130, 60, 30), string.Empty+normalde3);

            // The !active check makes each award happen once, even though OnGUI runs several times
            // per frame. Scenes 1, 2, 4 and 5 save to L1 to L4. A save only raises the stored
            // value.
            if(count>level1 && !EggBadge1.active) {EggBadge1.active=true;
                if(SavedLevelEasy<1 && Application.loadedLevel==1) PlayerPrefs.SetInt("L1",1); 
                else if(SavedLevelNormal<1 && Application.loadedLevel==2) PlayerPrefs.SetInt("L2",1);                 
                else if(SavedLevelHard<1 && Application.loadedLevel==4) PlayerPrefs.SetInt("L3",1);                 
                else if(SavedLevelExtra<1 && Application.loadedLevel==5) PlayerPrefs.SetInt("L4",1);                
                audio.PlayOneShot(achv);eggcheck1=true; StartCoroutine(HideEggBadgeRoutine());}
            if(count>level2 && !EggBadge2.active) {EggBadge2.active=true;
                if(SavedLevelEasy<2 && Application.loadedLevel==1) PlayerPrefs.SetInt("L1",2); 
                else if(SavedLevelNormal<2 && Application.loadedLevel==2) PlayerPrefs.SetInt("L2",2);                 
                else if(SavedLevelHard<2 && Application.loadedLevel==4) PlayerPrefs.SetInt("L3",2);                 
                else if(SavedLevelExtra<2 && Application.loadedLevel==5) PlayerPrefs.SetInt("L4",2);               
                audio.PlayOneShot(achv);eggcheck2=true; StartCoroutine(HideEggBadgeRoutine());}
            if(count>level3 && !EggBadge3.active) {EggBadge3.active=true;
                if(SavedLevelEasy<3 && Application.loadedLevel==1) PlayerPrefs.SetInt("L1",3); 
                else if(SavedLevelNormal<3 && Application.loadedLevel==2) PlayerPrefs.SetInt("L2",3);                 
                else if(SavedLevelHard<3 && Application.loadedLevel==4) PlayerPrefs.SetInt("L3",3);                 
                else if(SavedLevelExtra<3 && Application.loadedLevel==5) PlayerPrefs.SetInt("L4",3);               
                audio.PlayOneShot(achv);eggcheck3=true; StartCoroutine(HideEggBadgeRoutine());}
        }

        if(horozkac)
        {
            GUI.Box(new Rect(578, 50, 60, 30), string.Empty+horozda1);
            GUI.Box(new Rect(578, 90, 60, 30), string.Empty+horozda2);
            GUI.Box(new Rect(578, 130, 60, 30), string.Empty+horozda3);

            // Rooster mode uses fixed thresholds: 20, 30 and 40 catches give badges 1 to 3.
            if(count>19 && !EggBadge1.active) {EggBadge1.active=true;
                if(SavedRoosterLevel<1) PlayerPrefs.SetInt("H1",1);audio.PlayOneShot(achv);eggcheck1=true; StartCoroutine(HideEggBadgeRoutine());}
            if(count>29 && !EggBadge2.active) {EggBadge2.active=true;
                if(SavedRoosterLevel<2) PlayerPrefs.SetInt("H1",2);audio.PlayOneShot(achv);eggcheck2=true; StartCoroutine(HideEggBadgeRoutine());}
            if(count>39 && !EggBadge3.active) {EggBadge3.active=true;
                if(SavedRoosterLevel<3) PlayerPrefs.SetInt("H1",3);audio.PlayOneShot(achv);eggcheck3=true; StartCoroutine(HideEggBadgeRoutine());}
        }

        if(maraton)
        {
            GUI.Box(new Rect(578, 50, 60, 30), string.Empty+maratonda1);
            GUI.Box(new Rect(578, 90, 60, 30), string.Empty+maratonda2);
            GUI.Box(new Rect(578, 130, 60, 30), string.Empty+maratonda3);

            // Marathon badges are taken away as race time passes. Race time is elapsed time minus
            // the 3-second countdown, and the cut-offs are 43, 46 and 48 seconds. The badges still
            // shown at the end give the bonus in EndGame.
            if(Mathf.RoundToInt(Time.fixedTime-timescale)-3>43 && EggBadge1.active) {EggBadge1.active=false;
                if(SavedMarathonLevel<2) PlayerPrefs.SetInt("M1",2);audio.PlayOneShot(achv);}
            if(Mathf.RoundToInt(Time.fixedTime-timescale)-3>46 && EggBadge2.active) {EggBadge2.active=false; 
                if(SavedMarathonLevel<1) PlayerPrefs.SetInt("M1",1);audio.PlayOneShot(achv);}
            if(Mathf.RoundToInt(Time.fixedTime-timescale)-3>48 && EggBadge3.active) {EggBadge3.active=false;audio.PlayOneShot(achv);}
        }

        if(horozkac)
        {
            GUI.Box(new Rect(250, 0, 140, 30), "HEN : "+count);
            GUI.Box(new Rect(0, 0, 80, 30), target.distlap+" m.");
        }

        // The button is tested first, so a click while already paused does nothing.
        if (GUI.Button(new Rect(Screen.width - 80, 0, 80, 35), "MENU") && !isPaused)
        {
            Time.timeScale = 0;
            isPaused = true;
        }

        if(normallevel)
        {
            GUI.Box(new Rect(250, 0, 140, 30), "HEN : "+count);
            GUI.Box(new Rect(0, 0, 50, 30), string.Empty+gametime);
        }

        if(normallevel || maraton)
        {
            GUI.Box(new Rect(60, 0, 120, 30), "YIHAmeter"); 
            // The YIHAmeter bar is lengthy*6 pixels wide, which is 30 pixels with the value Start
            // sets.
            if(!start) GUI.Box(new Rect(60, 30, lengthy*6, 10),string.Empty); 
        }

        if(neighborpig)
            GUI.Box(new Rect(Screen.width/2-80, 40, 160, 30), "Neighbour's Pig!");
        if(start)
            GUI.Box(new Rect(Screen.width/2-20, 80, 40, 40), string.Empty+(3-Mathf.RoundToInt(Time.fixedTime-timescale)));
        if(maraton && !start)
            GUI.Box(new Rect(Screen.width/2-20, 00, 40, 40), string.Empty+(-3+Mathf.RoundToInt(Time.fixedTime-timescale)));
        if(gamewon)
        {
            if(maraton)
                GUI.Box(new Rect(Screen.width/2-70, 70, 140, 40), "PIG WON!");
            if(horozkac)
                GUI.Box(new Rect(Screen.width/2-105, 70, 210, 40), "YOU MADE IT!");
        }

        if (gameover || gamewon) //game over
        {
            if(!gamewon)
                GUI.Box(new Rect(Screen.width/2-70, 70, 140, 40), "GAME OVER");                    
        
            // Shown only while unspent upgrade points remain, that is, while speed + turn + boost
            // is still below the saved farmer level. Each "+" spends one point, and each stat
            // stops at 4.
            if((PlayerPrefs.GetInt("speed")+PlayerPrefs.GetInt("turn")+PlayerPrefs.GetInt("boost"))<PlayerPrefs.GetInt("farmerl"))
            {
                // farml + 1 is the level shown to the player. Saved levels of 13 and above show
                // the top title.
                if(PlayerPrefs.GetInt("farmerl")<13) 
                    GUI.Box(new Rect(Screen.width/2-200, 120, 400, 40), "YOU ARE NOW LEVEL "+(farml+1)+"!"); 
                else GUI.Box(new Rect(Screen.width/2-200, 120, 400, 40), "YOU ARE THE ULTIMATE FARMER!"); 

                if(PlayerPrefs.GetInt("speed")<4) 
                {
                    GUI.Box(new Rect(200, 170, 140, 40), "SPEED: "+PlayerPrefs.GetInt("speed"));       
                    if (GUI.Button(new Rect(460, 170, 40, 40), "+") ) PlayerPrefs.SetInt("speed", PlayerPrefs.GetInt("speed")+1);
                }
                else GUI.Box(new Rect(200, 170, 140, 40), "SPEED MAX ");   
            
                if(PlayerPrefs.GetInt("turn")<4) 
                {
                    GUI.Box(new Rect(200, 220, 140, 40), "TURN: "+PlayerPrefs.GetInt("turn"));       
                    if (GUI.Button( new Rect(460, 220, 40, 40), "+")) PlayerPrefs.SetInt("turn", PlayerPrefs.GetInt("turn")+1);
                }
                else GUI.Box(new Rect(200, 220, 140, 40), "TURN MAX ");   
            
                if(PlayerPrefs.GetInt("boost")<4) 
                {
                    GUI.Box(new Rect(200, 270, 140, 40), "BOOST: "+PlayerPrefs.GetInt("boost"));       
                    if (GUI.Button(new Rect(460, 270, 40, 40), "+")) PlayerPrefs.SetInt("boost", PlayerPrefs.GetInt("boost")+1);
                }   
                else GUI.Box(new Rect(200, 270, 140, 40), "BOOST MAX "); 
            }
            
            else nolevel=true;
        }

        if(nolevel) { 
            GUI.Box(new Rect(Screen.width/2-100, 270, 200, 40), "NEXT LEVEL : "+nextlevel); 
            GUI.Box(new Rect(Screen.width/2-60, 210, 120,50),"LEVEL "+(farml+1)); 
        }

        if (isPaused) 
        {
            if (GUI.Button(new Rect(Screen.width/2-70, 370, 140, 35), "MENU")) 
            {
                Time.timeScale = 1f; 
                // On the way to the menu, scene 8 is loaded if the matching first progress key is
                // set and the "cong" value fits the case. Otherwise scene 7 is loaded.
                if(Application.loadedLevel==1 && PlayerPrefs.GetInt("L1")>0 && PlayerPrefs.GetInt("cong")==0)
                {Application.LoadLevel(8); loadcong=true;}
                if(Application.loadedLevel==3 && PlayerPrefs.GetInt("H1")>0 && PlayerPrefs.GetInt("cong")==1)
                {Application.LoadLevel(8); loadcong=true;}
                if(!loadcong) Application.LoadLevel(7);
            }     
            if (GUI.Button(new Rect(Screen.width/2-70, 410, 140, 35), "RESTART")) 
            {
                // Reloads the current scene by name and undoes the pause freeze.
                Application.LoadLevel(Application.loadedLevelName); Time.timeScale = 1; isPaused = false;
            }           
            // Continue is offered only for a mid-round pause, not after the round has ended.
            if(!gameover && !gamewon && GUI.Button(new Rect(Screen.width/2-70, 330, 140, 35), "CONTINUE"))
            {
                Time.timeScale = 1f;
                isPaused = false;
            }
        }
    }

    public void WinGame() 
    {
        if(maraton) 
        {
            // A marathon win with a race time under 44 seconds saves the top M1 value of 3.
            if(Mathf.RoundToInt(Time.fixedTime-timescale)-3<44)
            PlayerPrefs.SetInt ("M1",3);
            // Sends the elapsed time in milliseconds less 2500 through the host page's stats call.
            Application.ExternalCall("kongregate.stats.submit", "marattiming", Mathf.RoundToInt((Time.fixedTime-timescale)*1000)-2500);
        }
        if(horozkac) 
        {
            Application.ExternalCall("kongregate.stats.submit", "horozcount", count);
            Application.ExternalCall("kongregate.stats.submit", "totalcount", count);
        }

        gamewon = true; 
        isPaused = true; 
        Time.timeScale = 0;
    }

    public void EndGame() {
        // Marathon bonus comes from the first badge still showing. Example: a finish at a race
        // time of 45 seconds has lost badge 1 (more than 43) but still shows badge 2, so 40 is
        // added.
        if(maraton)
           if(EggBadge1.active) count+=60;
           else if(EggBadge2.active) count+=40;
           else if(EggBadge3.active) count+=20;

        // The round's count, bonus included, is added to total experience stored across rounds.
        PlayerPrefs.SetInt("exp", count+PlayerPrefs.GetInt("exp"));
        exp=PlayerPrefs.GetInt("exp");

        if(normallevel){
            Application.ExternalCall("kongregate.stats.submit", "count", count);
            Application.ExternalCall("kongregate.stats.submit", "totalcount", count);
        }

        // Maps total experience to a farmer level and the points still needed. Example: exp 60
        // falls in 50 to 89, so farml is 2 and nextlevel is 90 - 60 = 30.
        if(exp<20) {nextlevel=20-exp; farml=0;}
        if(exp>=20 && exp<50) {nextlevel=50-exp; farml=1;}
        else if(exp>=50 && exp<90) {nextlevel=90-exp; farml=2;}
        else if(exp>=90 && exp<140) {nextlevel=140-exp; farml=3;}
        else if(exp>=140 && exp<200) {nextlevel=200-exp; farml=4;}
        else if(exp>=200 && exp<270) {nextlevel=270-exp; farml=5;}
        else if(exp>=270 && exp<350) {nextlevel=350-exp; farml=6;}
        else if(exp>=350 && exp<440) {nextlevel=440-exp; farml=7;}
        else if(exp>=440 && exp<540) {nextlevel=540-exp; farml=8;}
        else if(exp>=540 && exp<650) {nextlevel=650-exp; farml=9;}
        else if(exp>=650 && exp<770) {nextlevel=770-exp; farml=10;}
        else if(exp>=770 && exp<900) {nextlevel=900-exp; farml=11;}
        else if(exp>=900) {nextlevel=1000-exp; farml=14;}
        // Saving the level here is what gives the upgrade points that OnGUI offers.
        PlayerPrefs.SetInt("farmerl", farml);
        gameover = true;
        isPaused = true;
        Time.timeScale=0;
    }

    /// <summary>
    /// Ends the countdown after 3 seconds by turning on obj and the go sign and clearing start. The
    /// finish sign comes half a second later.
    /// </summary>
    public IEnumerator startwait() 
    {
        yield return new WaitForSeconds(3);
        obj.active=true;
        GoSignObject.active=true;
        start=false;

        yield return new WaitForSeconds(.5f);
        FinishSignObject.active=true;
    }  

    /// <summary>
    /// After 1 second, moves the first flagged badge to a new screen position and clears its flag.
    /// Each award starts its own run of this routine, so two awards close together are handled one
    /// after the other.
    /// </summary>
    public IEnumerator HideEggBadgeRoutine() 
    {
        yield return new WaitForSeconds(1);

        if(eggcheck1) {EggBadge1.guiTexture.pixelInset = new Rect(860, 630, -602, -432); eggcheck1=false;}
        else if(eggcheck2) {EggBadge2.guiTexture.pixelInset = new Rect(860, 590, -602, -432); eggcheck2=false;}
        else if(eggcheck3) {EggBadge3.guiTexture.pixelInset = new Rect(860, 550, -602, -432); eggcheck3=false;}
    }
}
