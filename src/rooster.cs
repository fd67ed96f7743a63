/*
 * Drives an agent on the ground plane on each physics step. Within distancec of the object named
 * Farmer it turns and runs toward it; otherwise it heads toward a wander point that is
 * re-randomized every step. Coming within mesafe starts a five-second rest that halts movement and
 * subtracts 5 from target.uptime.
 */
using System;
using UnityEngine;

[Serializable]
public class Rooster : MonoBehaviour
{
	public GameObject Player;
	public float distancec = 20f;
	public float rotationDamping = 3f;
	public int dist;
	public int TurnAngle;
	public object rotation;
	public int MoveDivisor;
	public AudioClip CluckClip;
	public AudioClip CluckClipAlt;
	public AudioClip SqueakClip;
	public AudioClip CrowClip;
	public AudioClip CrowClipAlt;
	public AudioClip MainClip;
	public int mesafe = 2;
	public object SoundEffect;
	public int xmin = -37;
	public int xmax = 37;
	public int zmin = -37;
	public int zmax = 37;
	public float run = 2f;
	public GameObject chick;
	public int WanderTargetX = 10;
	public int pozz = -15;
	public bool wait;
	public PigChaseGame target;

	public virtual void Start()
	{
		Player = GameObject.Find("Farmer");
		GetComponent<AudioSource>().clip = MainClip;
		float randomY = UnityEngine.Random.rotation.eulerAngles.y;
		Quaternion startRotation = transform.rotation;
		startRotation.eulerAngles = new Vector3(startRotation.eulerAngles.x, randomY, startRotation.eulerAngles.z);
		transform.rotation = startRotation;
		GetComponent<Animation>()["run"].wrapMode = WrapMode.Loop;
		GetComponent<Animation>()["idle"].wrapMode = WrapMode.Loop;
	}

	public virtual void FixedUpdate()
	{
		if (new Vector3(WanderTargetX, 0, pozz) == transform.position)
		{
			go();
		}
		Quaternion stepRotation;
		Vector3 groundedPosition = transform.position;
		groundedPosition.y = 0;
		transform.position = groundedPosition;
		// Distance is truncated to an int, so 19.8 counts as 19; the two branches below test the
		// same comparison in opposite ways, so exactly one runs whenever wait is false.
		dist = checked((int)(Vector3.Distance(Player.transform.position, transform.position)));
		if (distancec > dist && ! wait)
		{
			rotation = Quaternion.LookRotation(- transform.position + Player.transform.position);
			stepRotation = Quaternion.Slerp(transform.rotation, (Quaternion) rotation, Time.deltaTime * rotationDamping);
			// Chasing speed grows as the gap closes: each step moves 1/(run*dist) units, for
			// example 1/20 at dist 10 with run 2.
			MoveDivisor = checked((int)(run * dist));
			// The slerped yaw change is multiplied by ten and truncated, so a 1.5 degree step
			// turns the body 15 degrees.
			TurnAngle = checked((int)(10 * (stepRotation.eulerAngles.y - transform.rotation.eulerAngles.y)));
			float turnedY = transform.rotation.eulerAngles.y + TurnAngle;
			Quaternion turnedRotation = transform.rotation;
			Vector3 turnedEuler = turnedRotation.eulerAngles;
			turnedEuler.y = turnedY;
			turnedRotation.eulerAngles = turnedEuler;
			transform.rotation = turnedRotation;
			// When dist truncates to 0, this skips movement instead of dividing by zero.
			if (MoveDivisor != 0)
			{
				transform.position = transform.position + stepRotation * Vector3.forward / MoveDivisor;
			}
			GetComponent<Animation>().CrossFade("run");
			if (dist != 0)
			{
				// This is integer division: dist 7 gives a speed of 2, and dist 11 gives 1.
				GetComponent<Animation>()["run"].speed = 20 / dist;
			}
		}
		else if (distancec <= dist && ! wait)
		{
			rotation = Quaternion.LookRotation(- transform.position + new Vector3(WanderTargetX, 0, pozz));
			stepRotation = Quaternion.Slerp(transform.rotation, (Quaternion) rotation, Time.deltaTime * rotationDamping);
			// Int Random.Range excludes the upper bound, so the new point lies in -30..29 on each
			// axis and is replaced again on the next step.
			WanderTargetX = UnityEngine.Random.Range(- 30, 30);
			pozz = UnityEngine.Random.Range(- 30, 30);
			MoveDivisor = checked((int)(run * 10));
			TurnAngle = checked((int)(10 * (stepRotation.eulerAngles.y - transform.rotation.eulerAngles.y)));
			float turnedY = transform.rotation.eulerAngles.y + TurnAngle;
			Quaternion turnedRotation = transform.rotation;
			Vector3 turnedEuler = turnedRotation.eulerAngles;
			turnedEuler.y = turnedY;
			turnedRotation.eulerAngles = turnedEuler;
			transform.rotation = turnedRotation;
			transform.position = transform.position + stepRotation * Vector3.forward / MoveDivisor;
			GetComponent<Animation>().CrossFade("run");
			GetComponent<Animation>()["run"].speed = 2f;
		}
		// wait is set before the coroutine starts, so this fires only once per rest; sleep clears
		// it after five seconds.
		if (dist < mesafe && ! wait)
		{
			wait = true;
			StartCoroutine(sleep());
			target.uptime = checked(target.uptime - 5);
		}
	}

	public virtual void go()
	{
		// With the default bounds this picks -32..31 on each axis, keeping a five-unit margin
		// inside the limits.
		WanderTargetX = checked(UnityEngine.Random.Range(xmin + 5, xmax - 5));
		pozz = checked(UnityEngine.Random.Range(zmin + 5, zmax - 5));
	}

	public virtual System.Collections.IEnumerator sleep()
	{
		gameObject.BroadcastMessage("FallAsleep", 5f);
		GetComponent<Animation>().CrossFade("idle");
		yield return new WaitForSeconds(5f);
		wait = false;
	}

	public Rooster()
	{
		this.distancec = 20f;
		this.rotationDamping = 3f;
		this.mesafe = 2;
		this.xmin = - 37;
		this.xmax = 37;
		this.zmin = - 37;
		this.zmax = 37;
		this.run = 2f;
		this.WanderTargetX = 10;
		this.pozz = - 15;
	}
}
