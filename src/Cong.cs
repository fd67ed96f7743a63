/*
 * Congratulations screen. Start reads the H1 preference: 0 selects the pig unlock message and
 * stores cong as 1, and any other value selects the white chicken message and stores cong as 2.
 */
using System;

[Serializable]
public class Cong : UnityEngine.MonoBehaviour
{
	public int LevelUnlockFlag = 0;
	
	public bool menu1 = false;
	
	public UnityEngine.GUISkin MenuSkin = default(UnityEngine.GUISkin);
	
	public virtual void Start()
	{
		this.LevelUnlockFlag = UnityEngine.PlayerPrefs.GetInt("H1");
		if (this.LevelUnlockFlag == 0)
		{
			this.menu1 = false;
			UnityEngine.PlayerPrefs.SetInt("cong", 1);
		}
		else
		{
			this.menu1 = true;
			UnityEngine.PlayerPrefs.SetInt("cong", 2);
		}
	}
	
	public virtual void OnGUI()
	{
		UnityEngine.GUI.skin = this.MenuSkin;
		if (!(this.menu1))
		{
			UnityEngine.GUI.Label(new UnityEngine.Rect(120, 20, 400, 85), " CONGRATULATIONS! \n YOU UNLOCKED THE PIG BY PASSING LEVEL CATCH 2!");
		}
		else
		{
			UnityEngine.GUI.Label(new UnityEngine.Rect(120, 20, 400, 135), " CONGRATULATIONS! \n YOU UNLOCKED THE WHITE CHICKEN \n BY PASSING LEVEL CATCH 4!");
		}
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(260, 425, 120, 50), "BACK"))
		{
			// The back button loads the scene at build index 7.
			UnityEngine.Application.LoadLevel(7);
		}
	}
}
