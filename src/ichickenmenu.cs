/*
 * Draws the title screen's menu and sends the player from it to game scenes, a credits view or a
 * help view. Each OnGUI pass reads a set of public boolean flags to decide which screen's buttons
 * and boxes to draw. The buttons then flip those flags, load scenes or spawn help previews. Start
 * reads the saved star counts once. PLAY uses them to light badge textures through achac and to
 * unlock levels. BACK calls achkapa to hide every badge and clear the help state. Pressing a
 * locked level raises a warning flag, and one of the sayma coroutines clears it two seconds later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Ichickenmenu : MonoBehaviour
{
    public bool helptar;
    /// <summary>
    /// click1 to click8 record which help topic is selected. Each help button sets its own flag and
    /// clears the other seven, so at most one is true after any press.
    /// </summary>
    public bool click1;
    public bool click2;
    public bool click3;
    public bool click4;
    public bool click5;
    public bool click6;
    public bool click7;
    public bool click8;
    /// <summary>
    /// Star counts per level, read in Start from PlayerPrefs. PlayerPrefs.GetInt returns 0 for a
    /// key that was never saved, so a fresh install starts with every count at zero. That keeps
    /// CATCH 2, CATCH 3 and CATCH 4 locked.
    /// </summary>
    public int Level1Stars;
    public int Level2Stars;
    public int Level3Stars;
    public int Level4Stars;
    public int MarathonStars;
    public int DreamStars;
    /// <summary>
    /// menu1 shows the main buttons. menu21 to menu26 each show one level button and are always set
    /// or cleared together, by PLAY and by BACK.
    /// </summary>
    public bool menu1;
    public bool menu21;
    public bool menu22;
    public bool menu23;
    public bool menu24;
    public bool menu25;
    public bool menu26;
    public bool credits;
    /// <summary>
    /// Each flag draws one "REQUIRES" box under a locked level button. warning6 is only cleared by
    /// sayma6 and is never drawn.
    /// </summary>
    public bool warning1;
    public bool warning2;
    public bool warning3;
    public bool warning4;
    public bool warning5;
    public bool warning6;
    public bool help;
    public int highscore;
    public Transform target;
    /// <summary>
    /// help1 to help5 are spawned as copies when a help topic is picked. help6 to help8 are toggled
    /// active in place rather than spawned.
    /// </summary>
    public GameObject help1;
    public GameObject help2;
    public GameObject help3;
    public GameObject help4;
    public GameObject help5;
    public GameObject help6;
    public GameObject help7;
    public GameObject help8;
    /// <summary>
    /// Each level has three badges whose GUITexture is enabled by achac according to the star
    /// count.
    /// </summary>
    public GameObject Level1Badge1;
    public GameObject Level1Badge2;
    public GameObject Level1Badge3;
    public GameObject Level2Badge1;
    public GameObject Level2Badge2;
    public GameObject Level2Badge3;
    public GameObject DreamBadge1;
    public GameObject DreamBadge2;
    public GameObject DreamBadge3;
    public GameObject Level3Badge1;
    public GameObject Level3Badge2;
    public GameObject Level3Badge3;
    public GameObject Level4Badge1;
    public GameObject Level4Badge2;
    public GameObject Level4Badge3;
    public GameObject MarathonBadge1;
    public GameObject MarathonBadge2;
    public GameObject MarathonBadge3;
    /// <summary>
    /// These hold the spawned preview instances, typed as object. Each use is cast to
    /// UnityEngine.Object before it is destroyed.
    /// </summary>
    public object chick1;
    public object chick2;
    public object chick3;
    public object chick4;
    public object chick5;
    /// <summary>
    /// GUI.skin applies to the controls drawn after it is set, so OnGUI sets the matching skin
    /// right before each level button or warning box.
    /// </summary>
    public GUISkin MainSkin;
    public GUISkin CatchSkin;
    public GUISkin DreamSkin;
    public GUISkin MarathonSkin;
    public GUISkin WarningSkin;

    public Ichickenmenu()
    {
        // The main menu starts visible. Because menu1 is public and serialized, a value saved on
        // the component in the scene replaces this one when Unity deserializes it.
        menu1 = true;
    }

    /// <summary>
    /// Reads the six saved star counts once when the component starts. Unlock checks and badges use
    /// these cached values, so a count saved later in the same scene is not seen until Start runs
    /// again. The DREAM and MARATHON checks read "speed" and "turn" live on every press instead.
    /// </summary>
    public virtual void Start()
    {
        Level1Stars = PlayerPrefs.GetInt("L1");
        Level2Stars = PlayerPrefs.GetInt("L2");
        Level3Stars = PlayerPrefs.GetInt("L3");
        Level4Stars = PlayerPrefs.GetInt("L4");
        MarathonStars = PlayerPrefs.GetInt("M1");
        DreamStars = PlayerPrefs.GetInt("H1");
    }

    /// <summary>
    /// Unity can call OnGUI several times per frame, once for layout and once per input or repaint
    /// event. GUI.Button returns true only during the event of the click itself, so each branch
    /// below runs once per press, not once per frame.
    /// </summary>
    public virtual void OnGUI()
    {
        GUI.skin = MainSkin;
        // The title is 320 wide, so subtracting 160 centres it. On an 800-pixel-wide screen it
        // starts at x = 240.
        GUI.Label(new Rect((Screen.width / 2) - 160, 5, 320, 80), "Chicken Run");
        if (menu1)
        {
            // Screen.width / 2 - 60 centres the 120-wide button: for an 800 wide screen, x = 340.
            // PLAY hides the main menu, shows all six level buttons and lights badges from the
            // star counts loaded in Start.
            if (GUI.Button(new Rect((Screen.width / 2) - 60, 90, 120, 50), "PLAY"))
            {
                menu21 = true;
                menu22 = true;
                menu23 = true;
                menu24 = true;
                menu25 = true;
                menu26 = true;
                menu1 = false;
                achac();
            }
            // CREDITS and HELP sit at one third and two thirds of the width, minus half the button
            // width. On a 900-pixel screen they land at x = 240 and x = 540.
            if (GUI.Button(new Rect((Screen.width / 3) - 60, 170, 120, 50), "CREDITS"))
            {
                menu1 = false;
                credits = true;
                // Credits are shown by enabling the GUITexture on target. BACK disables it again.
                target.guiTexture.enabled = true;
            }
            if (GUI.Button(new Rect((Screen.width / 1.5f) - 60, 170, 120, 50), "HELP"))
            {
                // Sets the static camtar flag on smoothlookat. BACK sets it back to false.
                smoothlookat.camtar = true;
                menu1 = false;
                help = true;
            }
        }
        // BACK appears on every screen except the main menu. It returns all flags to their
        // start-up state, whichever screen was open.
        if (!menu1)
        {
            if (GUI.Button(new Rect(5, 5, 120, 50), "BACK"))
            {
                smoothlookat.camtar = false;
                credits = false;
                menu1 = true;
                menu21 = false;
                menu22 = false;
                menu23 = false;
                menu24 = false;
                menu25 = false;
                menu26 = false;
                help = false;
                // Hides all badges, resets the help selection and destroys any spawned preview.
                // Without this, badges lit by PLAY would stay on screen over the main menu.
                achkapa();
                // credits was set false a few lines above, so this condition holds on every BACK
                // press. target's texture is hidden whether the credits or another screen was
                // open.
                if (!credits)
                {
                    target.guiTexture.enabled = false;
                }
            }
        }
        // The level buttons use fixed pixel positions, unlike the main menu, which is centred on
        // the screen width. Scene build indices are: CATCH 1 loads 1, CATCH 2 loads 2, DREAM loads
        // 3, CATCH 3 loads 4, CATCH 4 loads 5 and MARATHON loads 6.
        if (menu21)
        {
            GUI.skin = CatchSkin;
            if (GUI.Button(new Rect(80, 85, 120, 120), "CATCH 1"))
            {
                // audio is the AudioSource on this GameObject. The sound is started just before
                // the scene load is requested.
                audio.Play();
                Application.LoadLevel(1);
            }
        }
        if (menu24)
        {
            GUI.skin = CatchSkin;
            if (GUI.Button(new Rect(260, 85, 120, 120), "CATCH 2"))
            {
                // CATCH 2 opens once Level1Stars, the value saved under "L1", is at least 1. With
                // 0 it raises warning3 instead.
                if (Level1Stars > 0)
                {
                    audio.Play();
                    Application.LoadLevel(2);
                }
                else
                {
                    warning3 = true;
                    // Pressing again within two seconds starts a second timer. Whichever finishes
                    // first clears the flag, so the box can vanish sooner than two seconds after
                    // the latest press.
                    StartCoroutine(sayma3());
                }
            }
        }
        if (menu25)
        {
            GUI.skin = CatchSkin;
            if (GUI.Button(new Rect(80, 295, 120, 120), "CATCH 3"))
            {
                // CATCH 3 checks Level2Stars, the value saved under "L2", and raises warning4 when
                // it is 0.
                if (Level2Stars > 0)
                {
                    audio.Play();
                    Application.LoadLevel(4);
                }
                else
                {
                    warning4 = true;
                    StartCoroutine(sayma4());
                }
            }
        }
        if (menu26)
        {
            GUI.skin = CatchSkin;
            if (GUI.Button(new Rect(260, 295, 120, 120), "CATCH 4"))
            {
                // CATCH 4 checks DreamStars, the value saved under "H1", and raises warning5 when
                // it is 0.
                if (DreamStars > 0)
                {
                    audio.Play();
                    Application.LoadLevel(5);
                }
                else
                {
                    warning5 = true;
                    StartCoroutine(sayma5());
                }
            }
        }
        if (menu22)
        {
            GUI.skin = DreamSkin;
            if (GUI.Button(new Rect(440, 85, 120, 120), "DREAM"))
            {
                // DREAM needs a saved "speed" value of 2 or more. A missing key reads as 0 and
                // keeps it locked.
                if (PlayerPrefs.GetInt("speed") > 1)
                {
                    audio.Play();
                    Application.LoadLevel(3);
                }
                else
                {
                    warning1 = true;
                    StartCoroutine(sayma1());
                }
            }
        }
        if (menu23)
        {
            GUI.skin = MarathonSkin;
            if (GUI.Button(new Rect(440, 295, 120, 120), "MARATHON"))
            {
                // MARATHON needs both "speed" and "turn" to be 2 or more. Either one at 0 or 1
                // raises warning2.
                if ((PlayerPrefs.GetInt("speed") > 1) && (PlayerPrefs.GetInt("turn") > 1))
                {
                    audio.Play();
                    Application.LoadLevel(6);
                }
                else
                {
                    warning2 = true;
                    StartCoroutine(sayma2());
                }
            }
        }
        // Each warning box is placed directly below the button that raised it. For example, the
        // DREAM button spans y 85 to 205, and its box starts at y 207.
        if (warning1)
        {
            GUI.skin = WarningSkin;
            GUI.Box(new Rect(440, 207, 120, 60), "REQUIRES \n SPEED: 2");
        }
        if (warning2)
        {
            GUI.skin = WarningSkin;
            GUI.Box(new Rect(440, 417, 120, 60), "REQUIRES \n TURN: 2");
        }
        if (warning3)
        {
            GUI.skin = WarningSkin;
            GUI.Box(new Rect(260, 207, 120, 60), "REQUIRES \n CATCH 1");
        }
        if (warning4)
        {
            GUI.skin = WarningSkin;
            GUI.Box(new Rect(80, 417, 120, 60), "REQUIRES \n DREAM");
        }
        if (warning5)
        {
            GUI.skin = WarningSkin;
            GUI.Box(new Rect(260, 417, 120, 60), "REQUIRES \n CATCH 4");
        }
        // When the level buttons are hidden, by BACK or before PLAY, all visible warnings are
        // dropped at once. They do not wait for their coroutine to run out.
        if (!menu21)
        {
            warning1 = false;
            warning2 = false;
            warning3 = false;
            warning4 = false;
            warning5 = false;
        }
        // Help topic buttons run down the right edge, and level explanations run down the left.
        // The text for the selected topic is drawn in a 400-wide box centred horizontally, 50
        // pixels below the screen's middle.
        if (help)
        {
            GUI.skin = WarningSkin;
            if (GUI.Button(new Rect(Screen.width - 220, 90, 200, 30), "RED CHICKEN"))
            {
                // The !click1 guard skips the body while this topic is already selected. Repeated
                // presses therefore do not spawn more copies of help1.
                if (!click1)
                {
                    click1 = true;
                    click2 = false;
                    click3 = false;
                    click4 = false;
                    click5 = false;
                    click6 = false;
                    click7 = false;
                    click8 = false;
                    help6.active = false;
                    help7.active = false;
                    help8.active = false;
                    // The other four preview fields are destroyed before the new copy is stored,
                    // so only this topic's preview stays in the scene.
                    UnityEngine.Object.Destroy((UnityEngine.Object)chick2);
                    UnityEngine.Object.Destroy((UnityEngine.Object)chick3);
                    UnityEngine.Object.Destroy((UnityEngine.Object)chick4);
                    UnityEngine.Object.Destroy((UnityEngine.Object)chick5);
                    // Instantiate copies the help1 object into the scene, and the copy is kept in
                    // chick1 so a later selection or BACK can destroy it.
                    chick1 = UnityEngine.Object.Instantiate(help1);
                }
            }
            if (click1)
            {
                GUI.Box(new Rect((Screen.width / 2) - 200, (Screen.height / 2) + 50, 400, 85), " RUNS  SLOW,  TURNS  FAST \n SECOND  ADDON:   +1 \n POINT   ADDON:   +1");
            }
            // The button order on screen is RED, WHITE, ROOSTER, PIG, top to bottom at y 90, 130,
            // 170 and 210. ROOSTER is handled after PIG in the code, but its y of 170 places it
            // third.
            if (GUI.Button(new Rect(Screen.width - 220, 130, 200, 30), "WHITE CHICKEN"))
            {
                if (!click2)
                {
                    click1 = false;
                    click3 = false;
                    click4 = false;
                    click2 = true;
                    click5 = false;
                    click6 = false;
                    click7 = false;
                    click8 = false;
                    help6.active = false;
                    help7.active = false;
                    help8.active = false;
                    UnityEngine.Object.Destroy((UnityEngine.Object)chick1);
                    UnityEngine.Object.Destroy((UnityEngine.Object)chick3);
                    UnityEngine.Object.Destroy((UnityEngine.Object)chick4);
                    UnityEngine.Object.Destroy((UnityEngine.Object)chick5);
                    chick2 = UnityEngine.Object.Instantiate(help2);
                }
            }
            if (click2)
            {
                GUI.Box(new Rect((Screen.width / 2) - 200, (Screen.height / 2) + 50, 400, 125), " RUNS  FAST, TURNS  SLOW \n CAUGHT  ONLY  WITH  YIHAMETER \n SECOND  ADDON:    +3  \n POINT   ADDON:    +3 \n APPEARS ON LEVEL CATCH 2");
            }
            if (GUI.Button(new Rect(Screen.width - 220, 210, 200, 30), "NEIGHBOUR'S PIG"))
            {
                if (!click3)
                {
                    click1 = false;
                    click2 = false;
                    click4 = false;
                    click3 = true;
                    click5 = false;
                    click6 = false;
                    click7 = false;
                    click8 = false;
                    help6.active = false;
                    help7.active = false;
                    help8.active = false;
                    UnityEngine.Object.Destroy((UnityEngine.Object)chick1);
                    UnityEngine.Object.Destroy((UnityEngine.Object)chick2);
                    UnityEngine.Object.Destroy((UnityEngine.Object)chick4);
                    UnityEngine.Object.Destroy((UnityEngine.Object)chick5);
                    chick3 = UnityEngine.Object.Instantiate(help3);
                }
            }
            if (click3)
            {
                GUI.Box(new Rect((Screen.width / 2) - 200, (Screen.height / 2) + 50, 400, 105), " ENTERS FARM AND EXITS \n COMES EVERY 15 SECONDS \n POINT   ADDON:    +3 \n APPEARS ON LEVEL CATCH 4");
            }
            if (GUI.Button(new Rect(Screen.width - 220, 170, 200, 30), "ROOSTER"))
            {
                if (!click4)
                {
                    click1 = false;
                    click2 = false;
                    click3 = false;
                    click4 = true;
                    click5 = false;
                    click6 = false;
                    click7 = false;
                    click8 = false;
                    help6.active = false;
                    help7.active = false;
                    help8.active = false;
                    UnityEngine.Object.Destroy((UnityEngine.Object)chick2);
                    UnityEngine.Object.Destroy((UnityEngine.Object)chick3);
                    UnityEngine.Object.Destroy((UnityEngine.Object)chick1);
                    UnityEngine.Object.Destroy((UnityEngine.Object)chick5);
                    chick4 = UnityEngine.Object.Instantiate(help4);
                }
            }
            if (click4)
            {
                GUI.Box(new Rect((Screen.width / 2) - 200, (Screen.height / 2) + 50, 400, 85), " FOLLOWS FARMER \n DIMINISHES TIME AND SLEEPS A BIT \n SECOND  ADDON:   -5");
            }
            // INSTRUCTIONS works like the animal topics: it spawns a copy of help5 into chick5.
            if (GUI.Button(new Rect(20, 90, 200, 30), "INSTRUCTIONS"))
            {
                if (!click5)
                {
                    click1 = false;
                    click2 = false;
                    click3 = false;
                    click4 = false;
                    click5 = true;
                    click6 = false;
                    click7 = false;
                    click8 = false;
                    help6.active = false;
                    help7.active = false;
                    help8.active = false;
                    UnityEngine.Object.Destroy((UnityEngine.Object)chick1);
                    UnityEngine.Object.Destroy((UnityEngine.Object)chick2);
                    UnityEngine.Object.Destroy((UnityEngine.Object)chick3);
                    UnityEngine.Object.Destroy((UnityEngine.Object)chick4);
                    chick5 = UnityEngine.Object.Instantiate(help5);
                }
            }
            if (click5)
            {
                GUI.Box(new Rect((Screen.width / 2) - 200, (Screen.height / 2) + 50, 400, 85), " TURN WITH LEFT-RIGHT ARROWS \n RUN WITH UP-DOWN ARROWS \n CAN RUN WHEN YIHAMETER IS FULL");
            }
            // The three level topics spawn nothing. They destroy all five preview fields and turn
            // on one of help6, help7 or help8, keeping the other two off.
            if (GUI.Button(new Rect(20, 130, 200, 30), "LEVEL CATCH"))
            {
                if (!click6)
                {
                    click1 = false;
                    click2 = false;
                    click3 = false;
                    click4 = false;
                    click5 = false;
                    click6 = true;
                    click7 = false;
                    click8 = false;
                    help6.active = true;
                    help7.active = false;
                    help8.active = false;
                    UnityEngine.Object.Destroy((UnityEngine.Object)chick1);
                    UnityEngine.Object.Destroy((UnityEngine.Object)chick2);
                    UnityEngine.Object.Destroy((UnityEngine.Object)chick3);
                    UnityEngine.Object.Destroy((UnityEngine.Object)chick4);
                    UnityEngine.Object.Destroy((UnityEngine.Object)chick5);
                }
            }
            if (click6)
            {
                GUI.Box(new Rect((Screen.width / 2) - 200, (Screen.height / 2) + 50, 400, 85), " CATCH THE ANIMALS FOR SCORE \n LEVEP UP FOR UPGRADES \n WATCH THE TIME!");
            }
            if (GUI.Button(new Rect(20, 170, 200, 30), "LEVEL DREAM"))
            {
                if (!click7)
                {
                    click1 = false;
                    click2 = false;
                    click3 = false;
                    click4 = false;
                    click5 = false;
                    click6 = false;
                    click7 = true;
                    click8 = false;
                    help6.active = false;
                    help7.active = true;
                    help8.active = false;
                    UnityEngine.Object.Destroy((UnityEngine.Object)chick1);
                    UnityEngine.Object.Destroy((UnityEngine.Object)chick2);
                    UnityEngine.Object.Destroy((UnityEngine.Object)chick3);
                    UnityEngine.Object.Destroy((UnityEngine.Object)chick4);
                    UnityEngine.Object.Destroy((UnityEngine.Object)chick5);
                }
            }
            if (click7)
            {
                GUI.Box(new Rect((Screen.width / 2) - 200, (Screen.height / 2) + 50, 400, 85), " CATCH THE CHICKENS \n RUN AWAY FROM THE ROOSTER \n REACH THE FINISH LINE TO WAKE UP");
            }
            if (GUI.Button(new Rect(20, 210, 200, 30), "LEVEL MARATHON"))
            {
                if (!click8)
                {
                    click1 = false;
                    click2 = false;
                    click3 = false;
                    click4 = false;
                    click5 = false;
                    click6 = false;
                    click7 = false;
                    click8 = true;
                    help6.active = false;
                    help7.active = false;
                    help8.active = true;
                    UnityEngine.Object.Destroy((UnityEngine.Object)chick1);
                    UnityEngine.Object.Destroy((UnityEngine.Object)chick2);
                    UnityEngine.Object.Destroy((UnityEngine.Object)chick3);
                    UnityEngine.Object.Destroy((UnityEngine.Object)chick4);
                    UnityEngine.Object.Destroy((UnityEngine.Object)chick5);
                }
            }
            if (click8)
            {
                // This box is 410 wide instead of 400. Its x offset moves by 5 to match, so it
                // stays centred.
                GUI.Box(new Rect((Screen.width / 2) - 205, (Screen.height / 2) + 50, 410, 85), " CATCH THE PIG AND FINISH 2 LAPS \n OPPONENT CAN STEAL THE PIG BACK \n WATCH OUT FOR THE BAGS");
            }
        }
    }

    /// <summary>
    /// Each sayma coroutine waits two seconds of scaled game time and then clears one warning flag.
    /// The box it controls disappears on the next OnGUI pass.
    /// </summary>
    public virtual IEnumerator sayma1()
    {
        yield return new WaitForSeconds(2);
        warning1 = false;
    }

    public virtual IEnumerator sayma2()
    {
        yield return new WaitForSeconds(2);
        warning2 = false;
    }

    public virtual IEnumerator sayma3()
    {
        yield return new WaitForSeconds(2);
        warning3 = false;
    }

    public virtual IEnumerator sayma4()
    {
        yield return new WaitForSeconds(2);
        warning4 = false;
    }

    public virtual IEnumerator sayma5()
    {
        yield return new WaitForSeconds(2);
        warning5 = false;
    }

    /// <summary>
    /// Same two-second clear, applied to warning6.
    /// </summary>
    public virtual IEnumerator sayma6()
    {
        yield return new WaitForSeconds(2);
        warning6 = false;
    }

    /// <summary>
    /// Lights the first N badges of each level for a star count N from 1 to 3. For example,
    /// Level2Stars = 2 enables Level2Badge1 and Level2Badge2 and leaves Level2Badge3 as it was. A
    /// count of 0, or any value above 3, enables nothing. Badges are only ever turned on here, so
    /// achkapa must run before a lower count can show correctly.
    /// </summary>
    public virtual void achac()
    {
        if (Level1Stars == 3)
        {
            Level1Badge1.guiTexture.enabled = true;
            Level1Badge2.guiTexture.enabled = true;
            Level1Badge3.guiTexture.enabled = true;
        }
        else
        {
            if (Level1Stars == 2)
            {
                Level1Badge1.guiTexture.enabled = true;
                Level1Badge2.guiTexture.enabled = true;
            }
            else
            {
                if (Level1Stars == 1)
                {
                    Level1Badge1.guiTexture.enabled = true;
                }
            }
        }
        if (Level2Stars == 3)
        {
            Level2Badge3.guiTexture.enabled = true;
            Level2Badge2.guiTexture.enabled = true;
            Level2Badge1.guiTexture.enabled = true;
        }
        else
        {
            if (Level2Stars == 2)
            {
                Level2Badge2.guiTexture.enabled = true;
                Level2Badge1.guiTexture.enabled = true;
            }
            else
            {
                if (Level2Stars == 1)
                {
                    Level2Badge1.guiTexture.enabled = true;
                }
            }
        }
        if (Level3Stars == 3)
        {
            Level3Badge1.guiTexture.enabled = true;
            Level3Badge2.guiTexture.enabled = true;
            Level3Badge3.guiTexture.enabled = true;
        }
        else
        {
            if (Level3Stars == 2)
            {
                Level3Badge1.guiTexture.enabled = true;
                Level3Badge2.guiTexture.enabled = true;
            }
            else
            {
                if (Level3Stars == 1)
                {
                    Level3Badge1.guiTexture.enabled = true;
                }
            }
        }
        if (Level4Stars == 3)
        {
            Level4Badge1.guiTexture.enabled = true;
            Level4Badge2.guiTexture.enabled = true;
            Level4Badge3.guiTexture.enabled = true;
        }
        else
        {
            if (Level4Stars == 2)
            {
                Level4Badge1.guiTexture.enabled = true;
                Level4Badge2.guiTexture.enabled = true;
            }
            else
            {
                if (Level4Stars == 1)
                {
                    Level4Badge1.guiTexture.enabled = true;
                }
            }
        }
        if (DreamStars == 3)
        {
            DreamBadge1.guiTexture.enabled = true;
            DreamBadge2.guiTexture.enabled = true;
            DreamBadge3.guiTexture.enabled = true;
        }
        else
        {
            if (DreamStars == 2)
            {
                DreamBadge1.guiTexture.enabled = true;
                DreamBadge2.guiTexture.enabled = true;
            }
            else
            {
                if (DreamStars == 1)
                {
                    DreamBadge1.guiTexture.enabled = true;
                }
            }
        }
        if (MarathonStars == 3)
        {
            MarathonBadge1.guiTexture.enabled = true;
            MarathonBadge2.guiTexture.enabled = true;
            MarathonBadge3.guiTexture.enabled = true;
        }
        else
        {
            if (MarathonStars == 2)
            {
                MarathonBadge1.guiTexture.enabled = true;
                MarathonBadge2.guiTexture.enabled = true;
            }
            else
            {
                if (MarathonStars == 1)
                {
                    MarathonBadge1.guiTexture.enabled = true;
                }
            }
        }
    }

    /// <summary>
    /// Undoes what PLAY and the help buttons set up. It disables all eighteen badge textures,
    /// deselects every help topic, deactivates help6 to help8 and destroys all preview fields.
    /// </summary>
    public virtual void achkapa()
    {
        Level1Badge1.guiTexture.enabled = false;
        Level1Badge2.guiTexture.enabled = false;
        Level1Badge3.guiTexture.enabled = false;
        Level2Badge1.guiTexture.enabled = false;
        Level2Badge2.guiTexture.enabled = false;
        Level2Badge3.guiTexture.enabled = false;
        DreamBadge1.guiTexture.enabled = false;
        DreamBadge2.guiTexture.enabled = false;
        DreamBadge3.guiTexture.enabled = false;
        Level3Badge1.guiTexture.enabled = false;
        Level3Badge2.guiTexture.enabled = false;
        Level3Badge3.guiTexture.enabled = false;
        Level4Badge1.guiTexture.enabled = false;
        Level4Badge2.guiTexture.enabled = false;
        Level4Badge3.guiTexture.enabled = false;
        MarathonBadge1.guiTexture.enabled = false;
        MarathonBadge2.guiTexture.enabled = false;
        MarathonBadge3.guiTexture.enabled = false;
        click1 = false;
        click2 = false;
        click3 = false;
        click4 = false;
        click5 = false;
        click6 = false;
        click7 = false;
        click8 = false;
        help6.active = false;
        help7.active = false;
        help8.active = false;
        // Destroying a field that was never instantiated goes through the same cast as
        // destroying a live preview, so all five are destroyed regardless of which one is
        // currently shown.
        UnityEngine.Object.Destroy((UnityEngine.Object)chick1);
        UnityEngine.Object.Destroy((UnityEngine.Object)chick2);
        UnityEngine.Object.Destroy((UnityEngine.Object)chick3);
        UnityEngine.Object.Destroy((UnityEngine.Object)chick4);
        UnityEngine.Object.Destroy((UnityEngine.Object)chick5);
    }
}
