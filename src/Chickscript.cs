/*
 * Animal that flees the Player inside a rectangular arena. Every physics step it measures the
 * whole-unit distance to the Player, or uses 100 when there is none. Inside distancec it turns
 * away and runs, stepping further the closer the Player is; otherwise it idles. Below mesafe it
 * counts as caught: points go to the shared PigChaseGame target and it respawns at a random spot
 * within the bounds.
 */
using System;

[Serializable]
public class Chickscript : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject Player;
	
	public float distancec;
	
	public float rotationDamping;
	
	public int dist = 0;
	
	public int AngleDelta;
	
	public object rotation;
	
	public int MoveDivisor;
	
	public UnityEngine.AudioClip ClipOne = default(UnityEngine.AudioClip);
	
	public UnityEngine.AudioClip ClipOneAlt = default(UnityEngine.AudioClip);
	
	public UnityEngine.AudioClip ClipTwo = default(UnityEngine.AudioClip);
	
	public UnityEngine.AudioClip ClipThree = default(UnityEngine.AudioClip);
	
	public UnityEngine.AudioClip ClipThreeAlt = default(UnityEngine.AudioClip);
	
	public UnityEngine.AudioClip IdleClip = default(UnityEngine.AudioClip);
	
	public bool fullver = false;
	
	public bool resetplace = false;
	
	public int xmin = -37;
	
	public int xmax = 37;
	
	public int zmin = -37;
	
	public int MaxZ = 37;
	
	public float mesafe;
	
	public object SoundSetting;
	
	public float run;
	
	public int animal;
	
	public PigChaseGame target;
	
	public Chickscript()
	{
		this.distancec = 20f;
		this.rotationDamping = 3f;
		this.mesafe = 1.6f;
		this.run = 2.0f;
		this.animal = 1;
	}
	
	public virtual void Start()
	{
		this.audio.clip = this.IdleClip;
		// Only the yaw of a random rotation is taken, in degrees.
		float randomY = UnityEngine.Random.rotation.eulerAngles.y;
		UnityEngine.Quaternion startRotation = base.transform.rotation;
		startRotation.eulerAngles = new UnityEngine.Vector3(startRotation.eulerAngles.x, randomY, startRotation.eulerAngles.z);
		base.transform.rotation = startRotation;
		this.animation["run"].wrapMode = UnityEngine.WrapMode.Loop;
		this.animation["idle"].wrapMode = UnityEngine.WrapMode.Loop;
	}
	
	public virtual void FixedUpdate()
	{
		UnityEngine.Quaternion targetRotation = default(UnityEngine.Quaternion);
		UnityEngine.Vector3 position = base.transform.position;
		position.y = 0;
		base.transform.position = position;
		if (this.Player != null)
		{
			// Truncated to an int, so a distance of 9.8 counts as 9.
			this.dist = (int) UnityEngine.Vector3.Distance(this.Player.transform.position, base.transform.position);
		}
		else
		{
			this.dist = 100;
		}
		if (this.Player != null)
		{
			this.rotation = UnityEngine.Quaternion.LookRotation(base.transform.position - this.Player.transform.position);
			targetRotation = UnityEngine.Quaternion.Slerp(base.transform.rotation, (UnityEngine.Quaternion) this.rotation, UnityEngine.Time.deltaTime * this.rotationDamping);
		}
		// Outside the x and z bounds the animal moves back only when resetplace is set.
		if (base.transform.position.x < this.xmin || base.transform.position.x > this.xmax || base.transform.position.z < this.zmin || !(base.transform.position.z <= this.MaxZ))
		{
			if (this.resetplace)
			{
				// Integer Random.Range excludes its maximum, so with the default bounds x and z
				// land in -32 to 31.
				base.transform.position = new UnityEngine.Vector3(UnityEngine.Random.Range(this.xmin + 5, this.xmax - 5), 0f, UnityEngine.Random.Range(this.zmin + 5, this.MaxZ - 5));
			}
		}
		if (!(this.distancec <= this.dist))
		{
			// With run 2 and dist 10 this gives 46, so each step moves 1/46 of a unit; a closer
			// Player gives a smaller divisor and a longer step.
			this.MoveDivisor = (int) (this.run * this.dist * 2.3f);
			// Ten times the yaw the Slerp would turn, truncated: a Slerp to 95 degrees from a yaw
			// of 90 gives 50, so the yaw jumps to 140.
			this.AngleDelta = (int) (10 * (targetRotation.eulerAngles.y - base.transform.rotation.eulerAngles.y));
			float newY = base.transform.rotation.eulerAngles.y + this.AngleDelta;
			UnityEngine.Quaternion currentRotation = base.transform.rotation;
			UnityEngine.Vector3 eulerAngles = currentRotation.eulerAngles;
			eulerAngles.y = newY;
			currentRotation.eulerAngles = eulerAngles;
			base.transform.rotation = currentRotation;
			base.transform.position = base.transform.position + targetRotation * UnityEngine.Vector3.forward / this.MoveDivisor;
			base.animation.CrossFade("run");
			// 10 / dist, so dist 4 gives speed 2.5. The guard keeps it from dividing by zero.
			if (this.dist != 0)
			{
				base.animation["run"].speed = 10f / this.dist;
			}
		}
		else
		{
			base.animation.CrossFade("idle");
		}
		// dist is whole units, so with mesafe 1.6 only distances of 0 or 1 count as a catch.
		if (!(this.dist >= this.mesafe))
		{
			this.Player.animation.CrossFade("boxing");
			// Animal 1 is worth 1 point and animal 2 is worth 5, and uptime grows by the same
			// amount unless fullver is set; any other animal value adds nothing.
			if (this.animal == 1)
			{
				this.target.count = this.target.count + 1;
				if (!this.fullver)
				{
					this.target.uptime = this.target.uptime + 1;
				}
			}
			else
			{
				if (this.animal == 2)
				{
					this.target.count = this.target.count + 5;
					if (!this.fullver)
					{
						this.target.uptime = this.target.uptime + 5;
					}
				}
			}
			base.transform.position = new UnityEngine.Vector3(UnityEngine.Random.Range(this.xmin + 5, this.xmax - 5), 0f, UnityEngine.Random.Range(this.zmin + 5, this.MaxZ - 5));
		}
	}
}
