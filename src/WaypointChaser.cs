/*
 * Walks a pig through twenty scene points in a fixed order and ends the chase when the route is
 * done. Start aims at point1. Each FixedUpdate flattens the pig to y 0, turns it toward the
 * current target and steps it forward. Once its rounded x and z equal the target, it calls
 * AdvanceWaypoint for the next one. The Visited flags are the only record of progress and are
 * shared by Start and AdvanceWaypoint. If Player comes within mesafe, Player is destroyed and
 * PigObject is switched on.
 */
using UnityEngine;

public class WaypointChaser : MonoBehaviour {
	public float distancec=20f;
	public float rotationDamping=3f;
	public int TurnAngle;
	public int dist;
	public int mesafe=2;
	public object rotation;
	
	public AudioClip SoundClip1;
	public AudioClip SoundClip2;
	public AudioClip SoundClip3;
	public AudioClip SoundClip4;
	public AudioClip SoundClip5;
	public AudioClip AmbientClip;
	
	public object SoundIndex;
	
	
	public float run=2;
	
	
	public int TargetX=10;
	
	public int pozz=-15;
	
	
	
	
	
	/// <summary>
	/// Visited flags are used in index order, and AdvanceWaypoint takes the lowest one still false.
	/// </summary>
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
	
	public GameObject Player;
	public GameObject PigObject;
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
	public PigChaseGame target;

 
	          public void  Start (){


// This only assigns the ambient clip; nothing here starts playback.
audio.clip=AmbientClip;
	        animation["run"].wrapMode = WrapMode.Loop;
	        animation.CrossFade("run");

            animation["run"].speed = 2;
	        // The coordinates are cast to int, which drops the fraction toward zero: a point at x
	        // 4.7 gives TargetX 4, reached once x rounds to 4, that is between 3.5 and 4.5.
	        TargetX=(int)point1.transform.position.x;
	        pozz=(int)point1.transform.position.z;
	        // The flag is set here rather than through AdvanceWaypoint, so the first arrival moves
	        // straight on to point2.
	        Visited1=true;

	}



	        public void  FixedUpdate ()
	        {
                          
		// Without Player, dist keeps its last value; the catch below is also guarded by Player.
		if(Player)
		dist=(int)Vector3.Distance(Player.transform.position, transform.position);

		if(Mathf.Round(transform.position.x)==TargetX)
		if(Mathf.Round(transform.position.z)==pozz)
		AdvanceWaypoint();

		
			Vector3 pos=transform.position;
			pos.y=0;
			transform.position=pos;
 
			// The target's y is 0, matching the flattened position, so the pig turns only about
			// the vertical axis.
			rotation=Quaternion.LookRotation(-transform.position+new Vector3(TargetX,0,pozz));
			 
			Quaternion rot=Quaternion.Slerp(transform.rotation, (Quaternion)rotation, Time.deltaTime * rotationDamping);
			 
			TurnAngle= (int)(10*(rot.eulerAngles.y - transform.rotation.eulerAngles.y));
			float newY=transform.rotation.eulerAngles.y + TurnAngle;
			 
			Quaternion targetRot=transform.rotation;
							Vector3 euler=targetRot.eulerAngles;
							euler.y=newY;
							targetRot.eulerAngles=euler;
						
							transform.rotation=targetRot;
			
 			transform.position +=  rot *Vector3.forward/run;

if (dist<mesafe)
              {




if(Player)
{
Destroy(Player);
PigObject.active=true;
}


}




	}


	/// <summary>
	/// Picks the lowest-numbered point whose flag is false, targets it with int-cast coordinates
	/// and sets its flag. Choosing point20 clears flags 1 to 19 but leaves Visited20 set, so later
	/// calls go through points 1 to 19 again. When all twenty flags are true, which happens on the
	/// arrival at point19 of that second pass, no point is chosen, the target stays put and
	/// target.endo is set. Since the pig still sits on that target, this repeats each step. The
	/// route is 1 to 20, then 1 to 19, then endo.
	/// </summary>
	public void  AdvanceWaypoint (){

if(!Visited1){
	TargetX=(int)point1.transform.position.x;
	pozz=(int)point1.transform.position.z;
	Visited1=true;

}else  if(!Visited2){
	TargetX=(int)point2.transform.position.x;
	pozz=(int)point2.transform.position.z;
	Visited2=true;
}else  if(!Visited3){
	TargetX=(int)point3.transform.position.x;
	pozz=(int)point3.transform.position.z;
	Visited3=true;
}else  if(!Visited4){
	TargetX=(int)point4.transform.position.x;
	pozz=(int)point4.transform.position.z;
	Visited4=true;
}else  if(!Visited5){
	TargetX=(int)point5.transform.position.x;
	pozz=(int)point5.transform.position.z;
	Visited5=true;
}else  if(!Visited6){
	TargetX=(int)point6.transform.position.x;
	pozz=(int)point6.transform.position.z;
	Visited6=true;
}else  if(!Visited7){
	TargetX=(int)point7.transform.position.x;
	pozz=(int)point7.transform.position.z;
	Visited7=true;
}else  if(!Visited8){
	TargetX=(int)point8.transform.position.x;
	pozz=(int)point8.transform.position.z;
	Visited8=true;
}else  if(!Visited9){
	TargetX=(int)point9.transform.position.x;
	pozz=(int)point9.transform.position.z;
	Visited9=true;
}else  if(!Visited10){
	TargetX=(int)point10.transform.position.x;
	pozz=(int)point10.transform.position.z;
	Visited10=true;
}else  if(!Visited11){
	TargetX=(int)point11.transform.position.x;
	pozz=(int)point11.transform.position.z;
	Visited11=true;
}else  if(!Visited12){
	TargetX=(int)point12.transform.position.x;
	pozz=(int)point12.transform.position.z;
	Visited12=true;
}else  if(!Visited13){
	TargetX=(int)point13.transform.position.x;
	pozz=(int)point13.transform.position.z;
	Visited13=true;
}else  if(!Visited14){
	TargetX=(int)point14.transform.position.x;
	pozz=(int)point14.transform.position.z;
	Visited14=true;
}else  if(!Visited15){
	TargetX=(int)point15.transform.position.x;
	pozz=(int)point15.transform.position.z;
	Visited15=true;
}else  if(!Visited16){
	TargetX=(int)point16.transform.position.x;
	pozz=(int)point16.transform.position.z;
	Visited16=true;
}else  if(!Visited17){
	TargetX=(int)point17.transform.position.x;
	pozz=(int)point17.transform.position.z;
	Visited17=true;
}else  if(!Visited18){
	TargetX=(int)point18.transform.position.x;
	pozz=(int)point18.transform.position.z;
	Visited18=true;
}else  if(!Visited19){
	TargetX=(int)point19.transform.position.x;
	pozz=(int)point19.transform.position.z;
	Visited19=true;
}else  if(!Visited20){
	TargetX=(int)point20.transform.position.x;
	pozz=(int)point20.transform.position.z;
	Visited20=true;

	Visited1=false;
	Visited2=false;
	Visited3=false;
	Visited4=false;
	Visited5=false;
	Visited6=false;
	Visited7=false;
	Visited8=false;
	Visited9=false;
	Visited10=false;
	Visited11=false;
	Visited12=false;
	Visited13=false;
	Visited14=false;
	Visited15=false;
	Visited16=false;
	Visited17=false;
	Visited18=false;
	Visited19=false;
}else if(Visited20 && Visited19)
	target.endo=true;
	}
}
