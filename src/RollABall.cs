/*
 * Pushes the rigidbody with the device tilt read from the accelerometer. In LateUpdate it spins
 * the object by the distance moved, divided by the circumference and times 360 degrees, so it
 * appears to roll.
 */
using UnityEngine;

[RequireComponent (typeof (Rigidbody))]

public class RollABall : MonoBehaviour {

 public Vector3 tilt = Vector3.zero;
 public float speed;
 private float circ;
 private Vector3 previousPosition;
 
 void Start () {
  // The collider's x extent is used as the radius.
  circ = Mathf.PI*2*collider.bounds.extents.x;
  
  previousPosition = transform.position;
 }
 
 void Update () {
  tilt.x =  -Input.acceleration.y;
  tilt.z =  Input.acceleration.x;
  rigidbody.AddForce (tilt*speed* Time.deltaTime);
 }
 
 void LateUpdate () {
  Vector3 difference = transform.position - previousPosition;
  difference = new Vector3(difference.z,0, -difference.x);
 
  transform.Rotate (difference/circ*360, Space.World);
  previousPosition = transform.position;
 }
}
