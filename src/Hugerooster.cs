/*
 * Chaser that runs at the object named Farmer whenever it is within mesafe2 units; otherwise it
 * follows a chain of waypoints, starting from the nearest object tagged zomb. Each physics step it
 * picks its target, turns toward it with an amplified yaw step and moves forward through its
 * CharacterController at speed run. Reaching the Farmer while chasing, or passing z = 420, sets
 * endo on the shared PigChaseGame target. Start must run first, since it looks up the Farmer that
 * every step measures against.
 */
using System;

[Serializable]
public class Hugerooster : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject Player;
	
	public float distancec;
	
	public float rotationDamping;
	
	public int dist = 0;
	
	public int distsp = 0;
	
	/// <summary>
	/// Chase radius in whole units: closer than this the Farmer becomes the target, and farther
	/// away the waypoints do.
	/// </summary>
	public int mesafe2;
	
	public int AngleDelta;
	
	public object rotation;
	
	public int MoveDivisor;
	
	public UnityEngine.AudioClip ClipOne = default(UnityEngine.AudioClip);
	
	public UnityEngine.AudioClip ClipOneAlt = default(UnityEngine.AudioClip);
	
	public UnityEngine.AudioClip ClipTwo = default(UnityEngine.AudioClip);
	
	public UnityEngine.AudioClip ClipThree = default(UnityEngine.AudioClip);
	
	public UnityEngine.AudioClip ClipThreeAlt = default(UnityEngine.AudioClip);
	
	public UnityEngine.AudioClip IdleClip = default(UnityEngine.AudioClip);
	
	/// <summary>
	/// Waypoint1 to Waypoint19 form an ordered chain in which each waypoint reached hands over to
	/// the next; Waypoint19 is the last.
	/// </summary>
	public UnityEngine.GameObject Waypoint1 = default(UnityEngine.GameObject);
	
	public UnityEngine.GameObject Waypoint2 = default(UnityEngine.GameObject);
	
	public UnityEngine.GameObject Waypoint3 = default(UnityEngine.GameObject);
	
	public UnityEngine.GameObject Waypoint4 = default(UnityEngine.GameObject);
	
	public UnityEngine.GameObject Waypoint5 = default(UnityEngine.GameObject);
	
	public UnityEngine.GameObject Waypoint6 = default(UnityEngine.GameObject);
	
	public UnityEngine.GameObject Waypoint7 = default(UnityEngine.GameObject);
	
	public UnityEngine.GameObject Waypoint8 = default(UnityEngine.GameObject);
	
	public UnityEngine.GameObject Waypoint9 = default(UnityEngine.GameObject);
	
	public UnityEngine.GameObject Waypoint10 = default(UnityEngine.GameObject);
	
	public UnityEngine.GameObject Waypoint11 = default(UnityEngine.GameObject);
	
	public UnityEngine.GameObject Waypoint12 = default(UnityEngine.GameObject);
	
	public UnityEngine.GameObject Waypoint13 = default(UnityEngine.GameObject);
	
	public UnityEngine.GameObject Waypoint14 = default(UnityEngine.GameObject);
	
	public UnityEngine.GameObject Waypoint15 = default(UnityEngine.GameObject);
	
	public UnityEngine.GameObject Waypoint16 = default(UnityEngine.GameObject);
	
	public UnityEngine.GameObject Waypoint17 = default(UnityEngine.GameObject);
	
	public UnityEngine.GameObject Waypoint18 = default(UnityEngine.GameObject);
	
	public UnityEngine.GameObject Waypoint19 = default(UnityEngine.GameObject);
	
	/// <summary>
	/// Reach distance in whole units, used both to advance waypoints and to catch the Farmer.
	/// </summary>
	public int mesafe;
	
	public object SoundSetting;
	
	public float run;
	
	public UnityEngine.GameObject chick;
	
	public int SpawnX;
	
	public int pozz;
	
	public UnityEngine.GameObject targetw;
	
	public PigChaseGame target;
	
	public Hugerooster()
	{
		this.distancec = 20f;
		this.rotationDamping = 3f;
		this.mesafe2 = 30;
		this.mesafe = 2;
		this.run = 2.0f;
		this.SpawnX = 10;
		this.pozz = -15;
	}
	
	public virtual void Start()
	{
		this.dist = 10;
		this.Player = UnityEngine.GameObject.Find("Farmer");
		this.animation["run"].wrapMode = UnityEngine.WrapMode.Loop;
	}
	
	public virtual void FixedUpdate()
	{
		// Truncated to whole units, so 29.9 counts as 29 and still triggers the chase.
		this.dist = (int) UnityEngine.Vector3.Distance(this.Player.transform.position, base.transform.position);
		if (this.targetw == null && this.Player != null)
		{
			this.targetw = this.Player;
		}
		// Entering the chase sets speed 13.5, which holds for as long as the Farmer stays the
		// target.
		if (this.dist < this.mesafe2 && this.targetw != this.Player)
		{
			this.targetw = this.Player;
			this.run = 13.5f;
		}
		// At exactly 30 neither branch runs, so the target and distsp keep their last values.
		if (this.dist > this.mesafe2)
		{
			if (this.targetw == this.Player)
			{
				this.targetw = this.FindClosestEnemy().gameObject;
			}
			// distsp is refreshed only here, so while chasing it keeps its last waypoint distance.
			this.distsp = (int) UnityEngine.Vector3.Distance(this.targetw.transform.position, base.transform.position);
		}
		// Within mesafe of a waypoint the target advances one link, and speed becomes 20 in either
		// case; a target matching none of Waypoint1 to Waypoint18 stays unchanged.
		if (this.targetw != this.Player && this.distsp < this.mesafe)
		{
			this.run = 20;
			if (this.targetw == this.Waypoint1)
			{
				this.targetw = this.Waypoint2;
			}
			else if (this.targetw == this.Waypoint2)
			{
				this.targetw = this.Waypoint3;
			}
			else if (this.targetw == this.Waypoint3)
			{
				this.targetw = this.Waypoint4;
			}
			else if (this.targetw == this.Waypoint4)
			{
				this.targetw = this.Waypoint5;
			}
			else if (this.targetw == this.Waypoint5)
			{
				this.targetw = this.Waypoint6;
			}
			else if (this.targetw == this.Waypoint6)
			{
				this.targetw = this.Waypoint7;
			}
			else if (this.targetw == this.Waypoint7)
			{
				this.targetw = this.Waypoint8;
			}
			else if (this.targetw == this.Waypoint8)
			{
				this.targetw = this.Waypoint9;
			}
			else if (this.targetw == this.Waypoint9)
			{
				this.targetw = this.Waypoint10;
			}
			else if (this.targetw == this.Waypoint10)
			{
				this.targetw = this.Waypoint11;
			}
			else if (this.targetw == this.Waypoint11)
			{
				this.targetw = this.Waypoint12;
			}
			else if (this.targetw == this.Waypoint12)
			{
				this.targetw = this.Waypoint13;
			}
			else if (this.targetw == this.Waypoint13)
			{
				this.targetw = this.Waypoint14;
			}
			else if (this.targetw == this.Waypoint14)
			{
				this.targetw = this.Waypoint15;
			}
			else if (this.targetw == this.Waypoint15)
			{
				this.targetw = this.Waypoint16;
			}
			else if (this.targetw == this.Waypoint16)
			{
				this.targetw = this.Waypoint17;
			}
			else if (this.targetw == this.Waypoint17)
			{
				this.targetw = this.Waypoint18;
			}
			else if (this.targetw == this.Waypoint18)
			{
				this.targetw = this.Waypoint19;
			}
		}
		// Faces from this object toward the target, so it turns toward what it chases.
		this.rotation = UnityEngine.Quaternion.LookRotation(-base.transform.position + this.targetw.transform.position);
		UnityEngine.Quaternion targetRotation = UnityEngine.Quaternion.Slerp(base.transform.rotation, (UnityEngine.Quaternion) this.rotation, UnityEngine.Time.deltaTime * this.rotationDamping);
		this.MoveDivisor = (int) (this.run * 2);
		// A Slerp to 95 degrees from a yaw of 90 gives 50 here, so the yaw jumps to 140.
		this.AngleDelta = (int) (10 * (targetRotation.eulerAngles.y - base.transform.rotation.eulerAngles.y));
		float newY = base.transform.rotation.eulerAngles.y + this.AngleDelta;
		UnityEngine.Quaternion currentRotation = base.transform.rotation;
		UnityEngine.Vector3 eulerAngles = currentRotation.eulerAngles;
		eulerAngles.y = newY;
		currentRotation.eulerAngles = eulerAngles;
		base.transform.rotation = currentRotation;
		UnityEngine.CharacterController characterController = (UnityEngine.CharacterController) base.GetComponent(typeof(UnityEngine.CharacterController));
		UnityEngine.Vector3 forward = base.transform.TransformDirection(UnityEngine.Vector3.forward);
		// SimpleMove takes units per second and applies gravity itself, so a run of 20 moves 20
		// units per second along the facing.
		characterController.SimpleMove(forward * this.run);
		base.animation.CrossFade("run");
		base.animation["run"].speed = 2f;
		// A whole-unit dist below mesafe 2 means the Farmer is 0 or 1 units away.
		if (this.dist < this.mesafe && this.targetw == this.Player)
		{
			this.target.endo = true;
		}
		// Passing z = 420 also ends the run, whatever the target is.
		if (!(base.transform.position.z <= 420))
		{
			this.target.endo = true;
		}
	}
	
	/// <summary>
	/// Scans every object tagged zomb and returns the one with the smallest squared distance, which
	/// ranks the same as true distance without a square root; ties keep the earlier object, and an
	/// empty scan returns null.
	/// </summary>
	public virtual UnityEngine.GameObject FindClosestEnemy()
	{
		UnityEngine.GameObject[] enemies = UnityEngine.GameObject.FindGameObjectsWithTag("zomb");
		UnityEngine.GameObject closest = null;
		float closestDistance = float.PositiveInfinity;
		UnityEngine.Vector3 position = base.transform.position;
		for (int i = 0; i < enemies.Length; i++)
		{
			UnityEngine.Vector3 difference = enemies[i].transform.position - position;
			float sqrDistance = difference.sqrMagnitude;
			if (!(sqrDistance >= closestDistance))
			{
				closest = enemies[i];
				closestDistance = sqrDistance;
			}
		}
		return closest;
	}
}
