/*
 * While IsSleeping is set, each fixed step lifts the object 0.005 units, scales it by 1.004 and
 * turns it toward Main Camera. FallAsleep shows it for five seconds, then hides it and resets its
 * height and scale.
 */
using UnityEngine;
using System.Collections;

public class rsleep : MonoBehaviour {
   public bool IsSleeping;
   public GameObject Player;
   	public void Start () {
   Player = GameObject.Find("Main Camera");
   	}
   	public void FixedUpdate () {
   if(IsSleeping == true) {
Quaternion rotation = Quaternion.LookRotation(-transform.position + Player.transform.position);
  Vector3 position = transform.position;
  position.y = transform.position.y + 0.005f;
  transform.position = position;
  transform.localScale = transform.localScale * 1.004f;
  Vector3 current = transform.rotation.eulerAngles;
  // Takes only the yaw of the look rotation, so the effect turns about y to face the player.
  current.y = rotation.eulerAngles.y;
  transform.rotation = Quaternion.Euler(current);
   }
   	}
   	public IEnumerator FallAsleep (){
   		renderer.enabled = true;
   		IsSleeping = true;
   		// At a 0.02 s step, five seconds is about 250 steps, which grows the scale about 2.7 times
   		// and lifts the object 1.25 units.
   		yield return new WaitForSeconds (5);
          float h = .46f;
           Vector3 position = transform.position;
           position.y = h;
           transform.position = position;
           transform.localScale = new Vector3 ( 0.01f, 0.01f, 0.01f);
		IsSleeping = false;
   		renderer.enabled = false;
   	}
   }
