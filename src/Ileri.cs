/*
 * Moves a player-steered runner and, when maraton is set, tracks checkpoints, laps and who holds
 * the pig. Each fixed step first measures distances, then moves and turns through the
 * CharacterController, runs a timed speed boost, and finally passes the pig between pickup, player
 * and opponent. Coroutines end the boost and clear the wait and waitlap locks after fixed delays,
 * and wins are reported through target.wonn.
 */
using System;
using UnityEngine;
[Serializable]
public class Ileri : MonoBehaviour
{
    public float turnSpeed = 10f;
    public float speed = 5f;
    public float sensitivity = 10f;
    public float curSmooth = 0.1f;
    public float targetSpeed = 10f;
    public float forwardForce = 1f;
    public int boost = 3;
    public AudioClip checkpointSound;
    public AudioClip complete;
    public int dist;
    public int distop;
    public int distlap = 850;
    public int mesafe = 2;
    public bool maraton;
    private float normalizedSpeed = 0.2f;
    private Vector3 euler = Vector3.zero;
    public object pigreal;
    public bool wait;
    public bool gling;
    public int nocheat = 10;
    public int waittime = 15;
    public float speedf;
    public float turnf;
    public float boostf;
    public GameObject point1;
    public GameObject point2;
    public bool point11;
    public bool point12;
    public GameObject point3;
    public GameObject point4;
    public bool point21;
    public bool point22;
    public bool horozkac;
    public bool keyboard;
    public bool waitlap;
    public bool lapCompleted;
    public object opponent;
    public GameObject piggy;
    public GameObject opppig;
    public GameObject lappoint;
    public float timescale;
    public PigChaseGame target;
    public virtual void Start()
    {
        // Starts above the thresholds of 9 and 10, so no lap or win fires before distlap is first
        // measured.
        distlap = 10;
        // Likewise 24 keeps checkpoint 1 unpassed until nocheat is measured for real.
        nocheat = 24;
        // Stored upgrade levels, 0 when unset, add to top speed here and later to turning and to
        // the boost cooldown.
        speedf = PlayerPrefs.GetInt("speed");
        turnf = PlayerPrefs.GetInt("turn");
        boostf = PlayerPrefs.GetInt("boost");
        targetSpeed = targetSpeed + speedf;
        timescale = Time.fixedTime;
        lapCompleted = false;
        waitlap = false;
        point11 = false;
        point12 = false;
        animation["boxing"].layer = 2;
        animation["boxing"].speed = 2;
        if (maraton)
        {
            opponent = GameObject.Find("Opponent");
            pigreal = GameObject.Find("pig");
        }
    }
    public virtual void FixedUpdate()
    {
        if (horozkac && distlap < 9)
        {
            audio.Play();
            target.wonn = true;
        }
        // The first visit near the lap point only sets lapCompleted; waitlap then blocks the
        // finish check below for 5 seconds.
        if (maraton && !lapCompleted && distlap < 10 && !waitlap)
        {
            waitlap = true;
            StartCoroutine(waitlaps());
        }
        // Finishing needs a later visit to the lap point while carrying the pig and after all four
        // checkpoints.
        if (maraton && lapCompleted && distlap < 10 && !waitlap && piggy.active && point22)
        {
            audio.Play();
            target.wonn = true;
        }
        // A destroyed pig tests false, so dist stops updating after pickup.
        if ((GameObject)pigreal) dist = (int)Vector3.Distance(((GameObject)pigreal).transform.position, transform.position);
        // Uses the previous step's distance to set at most one checkpoint flag, in order; the next
        // line re-aims nocheat at the new checkpoint, so one close reading cannot skip ahead.
        if (nocheat < 24 && !point11) point11 = true; else if (nocheat < 24 && !point12) point12 = true; else if (nocheat < 24 && !point21 && point12) point21 = true; else if (nocheat < 24 && !point22 && point21) point22 = true;
        if (maraton && !point11) nocheat = (int)Vector3.Distance(point1.transform.position, transform.position); else if (maraton && point11 && !point12) nocheat = (int)Vector3.Distance(point2.transform.position, transform.position); else if (maraton && point12 && !point21) nocheat = (int)Vector3.Distance(point3.transform.position, transform.position); else if (maraton && point21 && !point22) nocheat = (int)Vector3.Distance(point4.transform.position, transform.position);
        if (maraton && point12) distlap = (int)Vector3.Distance(lappoint.transform.position, transform.position);
        if (maraton) distop = (int)Vector3.Distance(((GameObject)opponent).transform.position, transform.position);
        if (horozkac) distlap = (int)Vector3.Distance(lappoint.transform.position, transform.position);
        float horizontal = Input.GetAxis("Horizontal");
        speed = Mathf.Lerp(speed, targetSpeed, 0.05F);
        animation["run"].speed = speed / 10;
        CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));
        Vector3 forward = transform.TransformDirection(Vector3.forward);
        controller.SimpleMove(forward * speed);
        // Adds to the heading; with turnSpeed 10 and turnf 2, a full press turns (10 + 5) * 0.3 =
        // 4.5 degrees per step.
        euler.y = euler.y - -horizontal * (turnSpeed + 2.5f * turnf) * 0.3f;
        Quaternion rotation = Quaternion.Euler(euler);
        // Quaternion.Lerp clamps t to 1, so a sensitivity of 10 snaps straight to the new heading.
        transform.rotation = Quaternion.Lerp(transform.rotation, rotation, sensitivity);
        // With boost 3 and boostf 0 the first boost is allowed after 18 seconds; storing the
        // elapsed second in boost restarts the 15 second cooldown from there.
        if (!(boost + 15 - boostf >= Time.fixedTime - timescale) && Input.GetAxis("Vertical") != 0)
        {
            audio.Play();
            targetSpeed += 10;
            StartCoroutine(endboost());
            gling = true;
            boost = (int)(Time.fixedTime - timescale);
            target.lengthy = 5;
        }
        else if (!(boost + 15 - boostf <= Time.fixedTime - timescale)) target.lengthy += Time.fixedDeltaTime;
        // Plays the ready sound once the cooldown after a boost ends; on the boost step itself
        // boost was just reset, so it cannot fire then.
        if (!(boost + 15 - boostf >= Time.fixedTime - timescale) && gling)
        {
            audio.PlayOneShot(complete);
            gling = false;
        }
        if (maraton)
        {
            if ((GameObject)pigreal && dist < mesafe && !piggy.active && !wait)
            {
                UnityEngine.Object.Destroy((GameObject)pigreal);
                piggy.active = true;
                wait = true;
                StartCoroutine(waitloop());
            }
            // After pickup, touching the opponent passes the pig back and forth; wait blocks
            // another swap for 3 seconds.
            if (!(GameObject)pigreal && distop < mesafe && piggy.active && !wait)
            {
                opppig.active = true;
                piggy.active = false;
                wait = true;
                StartCoroutine(waitloop());
            }
            if (!(GameObject)pigreal && distop < mesafe && !piggy.active && !wait && opppig.active)
            {
                opppig.active = false;
                piggy.active = true;
                wait = true;
                StartCoroutine(waitloop());
            }
        }
    }
    public virtual System.Collections.IEnumerator endboost()
    {
        // Removes the boost and drops speed just under the new target, e.g. target 20 gives speed
        // 9 and target 10.
        yield return new WaitForSeconds(3);
        speed = targetSpeed - 11;
        targetSpeed -= 10;
    }
    public virtual System.Collections.IEnumerator waitloop()
    {
        yield return new WaitForSeconds(3);
        wait = false;
    }
    public virtual System.Collections.IEnumerator waitlaps()
    {
        lapCompleted = true;
        yield return new WaitForSeconds(5);
        waitlap = false;
    }
}
