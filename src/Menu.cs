/*
 * Draws an in-game pause menu: a MENU button freezes time, then CONTINUE, RESTART and QUIT
 * buttons, stacked 70 pixels apart, each restore normal time.
 */
using System;
using UnityEngine;
[Serializable]
[AddComponentMenu("GUI/Pause GUI")]
public class Menu : MonoBehaviour
{
    public GUISkin guiSkin;
    public bool isPaused;
    public virtual void OnGUI()
    {
        GUI.skin = guiSkin;
        if (!isPaused && GUI.Button(new Rect(400, 0, 80, 35), "MENU") && !isPaused)
        {
            // Zero timeScale stops FixedUpdate and scaled WaitForSeconds delays, halting gameplay.
            Time.timeScale = 0;
            isPaused = true;
        }
        GUI.skin = guiSkin;
        if (isPaused)
        {
            if (GUI.Button(new Rect(170, 120 + 70, 140, 55), "QUIT"))
            {
                Time.timeScale = 1;
                isPaused = false;
                Application.Quit();
            }
            if (GUI.Button(new Rect(170, 120, 140, 55), "RESTART"))
            {
                // timeScale is global and survives the reload, so it is reset here or the
                // restarted level would stay frozen.
                Application.LoadLevel(Application.loadedLevelName);
                Time.timeScale = 1;
                isPaused = false;
            }
            if (GUI.Button(new Rect(170, 120 - 70, 140, 55), "CONTINUE"))
            {
                Time.timeScale = 1;
                isPaused = false;
            }
        }
    }
    public virtual void OnApplicationQuit()
    {
    }
}
