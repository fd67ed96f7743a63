/*
 * Runs a pig from x -37, at a random z, toward the point x 37, z pozz. Each FixedUpdate flattens
 * the pig to y 0, turns it a little toward that point and steps it forward. When it reaches the
 * point, it is sent back to x -37 with a new z and pozz and switched off. The same happens when it
 * comes within mesafe of Player, which also adds 3 to target.count and plays the player's boxing
 * animation.
 */
using UnityEngine;

public class PigAttacker : MonoBehaviour {
public GameObject Player;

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

public bool wait;

public PigChaseGame target;


 
	          public void  Start (){ 


	        animation["run"].wrapMode = WrapMode.Loop;
	        animation.CrossFade("run");

            animation["run"].speed = 2;


 
TargetX =37;
// Integer Random.Range excludes its maximum, so pozz falls in -37 to 36.
pozz=Random.Range(-37,37);
             Vector3 startPos=transform.position;
             startPos.x= 0-TargetX;
             transform.position=startPos;
             startPos=transform.position;
             startPos.z = Random.Range(-37, 37);
             transform.position=startPos;



	}



	        public void  FixedUpdate ()
	        { 





dist=(int)Vector3.Distance(Player.transform.position, transform.position);


// Both axes must round to the target, so the pig has to come within half a unit on x and on z.
if(Mathf.Round(transform.position.x)==TargetX)
if(Mathf.Round(transform.position.z)==pozz)
{
TargetX =37;
pozz=Random.Range(-37,37);
 
 Vector3 resetPos=transform.position;
 resetPos.x= 0-TargetX+0;
 transform.position=resetPos;

 resetPos=transform.position;
 resetPos.z = Random.Range(-37, 37);
 transform.position=resetPos;
gameObject.SetActiveRecursively(false);
 
} 
		
			Vector3 pos=transform.position;
			pos.y=0;
			transform.position=pos;
 
			rotation=Quaternion.LookRotation(-transform.position+new Vector3(TargetX,0,pozz));
			 
			Quaternion rot=Quaternion.Slerp(transform.rotation, (Quaternion)rotation, Time.deltaTime * rotationDamping);
			 
			// Ten times the slerped yaw change is applied: at yaw 10, with the slerp giving 12,
			// the pig turns to 30.
			TurnAngle= (int)(10*(rot.eulerAngles.y - transform.rotation.eulerAngles.y));
			float newY=transform.rotation.eulerAngles.y + TurnAngle;
			 
			Quaternion targetRot=transform.rotation;
							Vector3 euler=targetRot.eulerAngles;
							euler.y=newY;
							targetRot.eulerAngles=euler;
						
							transform.rotation=targetRot;
			
 			// The step follows the slerped heading and is 1/run units long, 0.5 at run 2.
 			transform.position +=  rot *Vector3.forward/run;




              if (dist<mesafe)
              {

 
Player.animation.CrossFade("boxing"); 

// A pig is worth 3, against 1 or 5 for a caught chick.
target.count+=3;

TargetX =37;
pozz=Random.Range(-37,37);
 
 Vector3 hitPos=transform.position;
 hitPos.x=0-TargetX+0;
 transform.position=hitPos;

 hitPos=transform.position;
 hitPos.z=Random.Range(-37,37);
 transform.position=hitPos;
gameObject.SetActiveRecursively(false);



              }

 

	}
}
