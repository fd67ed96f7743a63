/*
 * Moves an object along the ground plane through up to twenty waypoints in order, and ends the
 * chase once a player object comes near. Each fixed step, FixedUpdate checks whether the rounded
 * position has reached the current integer target, calls AdvanceTarget for the next one, eases the
 * yaw toward it and steps forward. The Visited flags hold the route's progress, so AdvanceTarget
 * relies on them being set in order.
 */
using UnityEngine;

public class pigmaraton : MonoBehaviour {
public GameObject Player;
public GameObject pig;
public GameObject point1;
public GameObject point2;
public GameObject point3;
public GameObject point4;
public GameObject point5;
public GameObject point6;
public GameObject point7;
public GameObject point8;
public GameObject point9;
public GameObject point10;
public GameObject point11;
public GameObject point12;
public GameObject point13;
public GameObject point14;
public GameObject point15;
public GameObject point16;
public GameObject point17;
public GameObject point18;
public GameObject point19;
public GameObject point20;
   public float distancec = 20.0f;
   public float rotationDamping = 3.0f;
   public int AngleStep;
   public int dist;
   public int mesafe = 2;
   public object rotation;
   public AudioClip Clip1, Clip12, Clip2, Clip3, Clip31, StartClip;
   public object Sound;
   public float run = 2;
   public int TargetX = 10;
   public int pozz = -15;
   public bool Visited1;
   public bool Visited2;
   public bool Visited3;
   public bool Visited4;
   public bool Visited5;
   public bool Visited6;
   public bool Visited7;
   public bool Visited8;
   public bool Visited9;
   public bool Visited10;
   public bool Visited11;
   public bool Visited12;
   public bool Visited13;
   public bool Visited14;
   public bool Visited15;
   public bool Visited16;
   public bool Visited17;
   public bool Visited18;
   public bool Visited19;
   public bool Visited20;
   public PigChaseGame target;
/// <summary>
/// Starts the looping run animation at double speed and makes point1 the first target, already
/// flagged so the first AdvanceTarget call moves on to point2.
/// </summary>
public void Start() {
audio.clip = StartClip;
animation["run"].wrapMode = WrapMode.Loop;
animation.CrossFade ("run");
animation["run"].speed = 2;
// The int cast truncates toward zero: x 3.7 gives 3, and -3.7 gives -3. The checked cast throws
// OverflowException outside the int range.
TargetX = checked((int)point1.transform.position.x);
pozz = checked((int)point1.transform.position.z);
Visited1 = true;
}
public void FixedUpdate(){
    // The distance is truncated, so with mesafe at 2 the test below holds exactly when the true
    // distance is under 2.0.
    dist = checked((int)Vector3.Distance( Player.transform.position, transform.position ));
    // Arrival compares the rounded position with the truncated target. For TargetX 3, x must lie
    // strictly between 2.5 and 3.5, and the same holds for z.
    if (Mathf.Round(transform.position.x) == TargetX)
        if (Mathf.Round(transform.position.z) == pozz)  AdvanceTarget();
transform.position = new Vector3(transform.position.x, 0 , transform.position.z);
    rotation = Quaternion.LookRotation(-transform.position + new Vector3(TargetX, 0, pozz));
    Quaternion stepRotation = Quaternion.Slerp(transform.rotation,(Quaternion)rotation,Time.deltaTime * rotationDamping);
    // This is ten times the slerped yaw change, truncated. With damping 3 and a 0.02 s step, t is
    // 0.06, so a turn from yaw 0 toward 90 slerps to 5.4 and AngleStep is 54. A wrap past 360
    // shifts the product by 3600, which is whole turns, so the applied heading stays the same.
    AngleStep = checked((int)(10 * (stepRotation.eulerAngles.y - transform.rotation.eulerAngles.y)));
    Quaternion turnedRotation = transform.rotation;
    Vector3 euler = turnedRotation.eulerAngles;
    euler.y = transform.rotation.eulerAngles.y + AngleStep;
    turnedRotation.eulerAngles = euler;
    transform.rotation = turnedRotation;
    // Steps along the slerped heading by 1/run units per fixed step, with no deltaTime. A run of 2
    // gives 0.5 units per step.
    transform.position = transform.position + stepRotation * Vector3.forward / run ;
    // Plays the player's boxing animation, activates the pig object and destroys this one.
    if ( dist < mesafe){
    Player.animation.CrossFade("boxing");
    this.pig.active = true;
    Destroy(gameObject);
     }
}
/// <summary>
/// Takes the first point whose flag is clear, in order 1 to 20, and flags it. Choosing point20 also
/// clears flags 1 to 19 but leaves Visited20 set, so the next arrival restarts at point1. On that
/// second pass, reaching point19 leaves every flag set. That falls through to the last branch,
/// which keeps the target and sets target.endo on this call and on every later one.
/// </summary>
public void AdvanceTarget() {
     if(!Visited1){
         TargetX = checked((int)point1.transform.position.x);
         pozz = checked((int)point1.transform.position.z);
         Visited1 = true;
     }else if (!Visited2){
     TargetX = checked((int)point2.transform.position.x);
     pozz = checked((int)point2.transform.position.z);
     Visited2 = true; 
}else if (!Visited3){
     TargetX = checked((int)point3.transform.position.x);
     pozz = checked((int)point3.transform.position.z);
     Visited3 = true; 
}else if (!Visited4){
     TargetX = checked((int)point4.transform.position.x);
     pozz = checked((int)point4.transform.position.z);
     Visited4 = true; 
}else if (!Visited5){
     TargetX = checked((int)point5.transform.position.x);
     pozz = checked((int)point5.transform.position.z);
     Visited5 = true; 
}else if (!Visited6){
     TargetX = checked((int)point6.transform.position.x);
     pozz = checked((int)point6.transform.position.z);
     Visited6 = true; 
}else if (!Visited7){
     TargetX = checked((int)point7.transform.position.x);
     pozz = checked((int)point7.transform.position.z);
     Visited7 = true; 
}else if (!Visited8){
     TargetX = checked((int)point8.transform.position.x);
     pozz = checked((int)point8.transform.position.z);
     Visited8 = true; 
}else if (!Visited9){
     TargetX = checked((int)point9.transform.position.x);
     pozz = checked((int)point9.transform.position.z);
     Visited9 = true; 
}else if (!Visited10){
     TargetX = checked((int)point10.transform.position.x);
     pozz = checked((int)point10.transform.position.z);
     Visited10 = true; 
}else if (!Visited11){
     TargetX = checked((int)point11.transform.position.x);
     pozz = checked((int)point11.transform.position.z);
     Visited11 = true; 
}else if (!Visited12){
     TargetX = checked((int)point12.transform.position.x);
     pozz = checked((int)point12.transform.position.z);
     Visited12 = true; 
}else if (!Visited13){
     TargetX = checked((int)point13.transform.position.x);
     pozz = checked((int)point13.transform.position.z);
     Visited13 = true; 
}else if (!Visited14){
     TargetX = checked((int)point14.transform.position.x);
     pozz = checked((int)point14.transform.position.z);
     Visited14 = true; 
}else if (!Visited15){
     TargetX = checked((int)point15.transform.position.x);
     pozz = checked((int)point15.transform.position.z);
     Visited15 = true; 
}else if (!Visited16){
     TargetX = checked((int)point16.transform.position.x);
     pozz = checked((int)point16.transform.position.z);
     Visited16 = true; 
}else if (!Visited17){
     TargetX = checked((int)point17.transform.position.x);
     pozz = checked((int)point17.transform.position.z);
     Visited17 = true; 
}else if (!Visited18){
     TargetX = checked((int)point18.transform.position.x);
     pozz = checked((int)point18.transform.position.z);
     Visited18 = true; 
}else if (!Visited19){
     TargetX = checked((int)point19.transform.position.x);
     pozz = checked((int)point19.transform.position.z);
     Visited19 = true; 
}else if (!Visited20){
     TargetX = checked((int)point20.transform.position.x);
     pozz = checked((int)point20.transform.position.z);
     Visited20 = true; 
Visited1 = false;
Visited2 = false;
Visited3 = false;
Visited4 = false;
Visited5 = false;
Visited6 = false;
Visited7 = false;
Visited8 = false;
Visited9 = false;
Visited10 = false;
Visited11 = false;
Visited12 = false;
Visited13 = false;
Visited14 = false;
Visited15 = false;
Visited16 = false;
Visited17 = false;
Visited18 = false;
Visited19 = false;
} else if(Visited20 && Visited19){
target.endo = true;
      }    
}
}
