/*
 * Reveals level sections one after another as Player advances along +Z. Crossing each threshold
 * activates the next part and destroys the part two behind it. The destroyed flags mark thresholds
 * already handled, so each stage runs only once.
 */
using System;
using UnityEngine;

[Serializable]
public class Summon : MonoBehaviour
{
	public Transform Player;
	public GameObject part1;
	public GameObject part2;
	public GameObject part3;
	public GameObject part4;
	public GameObject part5;
	public GameObject part6;
	public GameObject part7;
	public GameObject part8;
	public GameObject part9;
	public GameObject part10;
	public bool destroyed1;
	public bool destroyed2;
	public bool destroyed3;
	public bool destroyed4;
	public bool destroyed5;
	public bool destroyed6;
	public bool destroyed7;
	public bool destroyed8;
	public bool destroyed9;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Each branch returns after firing, so at most one stage runs per frame; if z jumps from
		// -400 to 0, stages one to six fire over six frames.
		if (! destroyed1)
		{
			if (Player.position.z > - 380)
			{
				part2.SetActiveRecursively(true);
				destroyed1 = true;
				return;
			}
		}
		if (! destroyed2)
		{
			if (Player.position.z > - 300)
			{
				// part1 is removed only once part3 appears, so the section just passed stays until
				// the next one ahead is shown.
				GameObject.Destroy(part1);
				part3.SetActiveRecursively(true);
				destroyed2 = true;
				return;
			}
		}
		if (! destroyed3)
		{
			if (Player.position.z > - 240)
			{
				GameObject.Destroy(part2);
				part4.SetActiveRecursively(true);
				destroyed3 = true;
				return;
			}
		}
		if (! destroyed4)
		{
			if (Player.position.z > - 160)
			{
				GameObject.Destroy(part3);
				part5.SetActiveRecursively(true);
				destroyed4 = true;
				return;
			}
		}
		if (! destroyed5)
		{
			if (Player.position.z > - 90)
			{
				GameObject.Destroy(part4);
				part6.SetActiveRecursively(true);
				destroyed5 = true;
				return;
			}
		}
		if (! destroyed6)
		{
			if (Player.position.z > - 10)
			{
				GameObject.Destroy(part5);
				part7.SetActiveRecursively(true);
				destroyed6 = true;
				return;
			}
		}
		if (! destroyed7)
		{
			if (Player.position.z > 70)
			{
				GameObject.Destroy(part6);
				part8.SetActiveRecursively(true);
				destroyed7 = true;
				return;
			}
		}
		if (! destroyed8)
		{
			if (Player.position.z > 160)
			{
				GameObject.Destroy(part7);
				part9.SetActiveRecursively(true);
				destroyed8 = true;
				return;
			}
		}
		// The last stage has no return and nothing follows it; afterwards part9 and part10 remain
		// active.
		if (! destroyed9)
		{
			if (Player.position.z > 280)
			{
				GameObject.Destroy(part8);
				part10.SetActiveRecursively(true);
				destroyed9 = true;
			}
		}
	}
}
