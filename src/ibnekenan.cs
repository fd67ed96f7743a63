/*
 * Moves a chick away from the player and lets it be caught for points. Until Player is set, it
 * looks up an object named Farmer once four seconds of level time have passed. Within distancec
 * the chick flees, faster as the player nears, and starts a sound coroutine once per approach;
 * leaving range clears the sound flag. Within mesafe the chick is scored by animal and destroyed.
 */
using UnityEngine;
using System.Collections;

public class ibnekenan : MonoBehaviour {


	public GameObject Player;

	public float distancec=20f;
	public float rotationDamping=3f;
	public int dist;
	public int TurnAngle;
	public object rotation;
	public float MoveSpeed=2;
	public GameObject chick;
	
	public AudioClip SoundClip1;
	public AudioClip SoundClip2;
	public AudioClip SoundClip3;
	public AudioClip SoundClip4;
	public AudioClip SoundClip5;
	
	public bool fullver;
	public bool resetplace;

	public float mesafe=1.6f;
	public float run=2;
	public int animal=1;

public bool sound;
public bool enable;
public PigChaseGame target;



 
	          public void  Start (){


	        float randomY=Random.rotation.eulerAngles.y;
			 
            Quaternion targetRot=transform.rotation;
							targetRot.eulerAngles=new Vector3(targetRot.eulerAngles.x, randomY, targetRot.eulerAngles.z);
						
							transform.rotation=targetRot;


	}

       
	        public void  FixedUpdate ()
	        {
if(!Player && Time.timeSinceLevelLoad>4)
Player=GameObject.Find("Farmer");


			// With no Player, dist 80 keeps the chick out of both the flee and the catch branches,
			// which read Player.
			if(Player)
			dist=(int)Vector3.Distance(Player.transform.position, transform.position);//Hedef ile arasındaki farkı bulma.
			else
					dist=80;

					



			if(distancec>dist)
			 {


				if(!sound)  //fare'nin attığı çığlık başlatır
				{
				// Stops a loop still waiting from his last visit, so only one loop calls.
				StopAllCoroutines();
				StartCoroutine(chcsounds());

				sound=true;
				}







				Vector3 pos=transform.position;
				pos.y=0;
				transform.position=pos;



			
			
			// The operands are chick minus player, so the look direction points away from the
			// player.
			rotation=Quaternion.LookRotation(transform.position - Player.transform.position);
			 
			Quaternion rot=Quaternion.Slerp(transform.rotation, (Quaternion)rotation, Time.deltaTime * rotationDamping);
			 // Speed grows as the farmer nears, e.g. run=2 and dist=10 gives 5; at dist 0 the chick
			 // stands, as it is caught this tick.
			 if(dist!=0)
			 MoveSpeed=(run/dist)*25;
			 else
			 MoveSpeed=0;
			 
			TurnAngle= (int)(10*(rot.eulerAngles.y - transform.rotation.eulerAngles.y)); 
 							 
			float newY=transform.rotation.eulerAngles.y + TurnAngle;
			 
			Quaternion targetRot=transform.rotation;
							Vector3 euler=targetRot.eulerAngles;
							euler.y=newY;
							targetRot.eulerAngles=euler;
						
							transform.rotation=targetRot;
			
					CharacterController cont = GetComponent<CharacterController>();
        				Vector3 dir = transform.TransformDirection(Vector3.forward);


        				if(MoveSpeed!=0)
							cont.SimpleMove (dir * MoveSpeed);
					animation.CrossFade("run"); 
 
					// The animation speeds up as dist drops: dist 5 gives 10/5 = 2, twice the
					// normal rate.
					if(dist!=0)
					animation["run"].speed=10f/dist;
					else
					animation.CrossFade("idle");
			 
			
				}else
				sound=false;

 


              // dist is an int, so with mesafe 1.6 only dist 0 or 1 qualifies, a true distance
              // under 2.
              if (dist<mesafe) //dogurgan belirlenen mesafe içinde hedefe varırsa
              {

 
Player.animation.CrossFade("boxing");  

if(animal==1)
{
target.count+=1;
if(!fullver)
target.uptime+=1;
}
else
if(animal==2)
{
target.count+=5;
if(!fullver)
target.uptime+=5;
}



Destroy(gameObject);

              }

	}
	   
public object SoundIndex;

public int xmin=-37;
public int xmax= 37;
public int zmin=-37;
public int MaxZ= 37; 

	   public IEnumerator  chcsounds () //fare`den rastgele zamanlar`da ses çıkarma fonksiyonu
	    {
 // Integer Range excludes 6, so the index is 1 to 5, and the wait is 1 to 9 whole seconds.
 SoundIndex=Random.Range(1,6);
	    	yield return new WaitForSeconds(Random.Range(1,10));



// SoundIndex holds a boxed int; static Equals compares by value, so each index matches its clip.
if(Equals(SoundIndex,1))
audio.PlayOneShot(SoundClip1);
else
	if(Equals(SoundIndex,2))
audio.PlayOneShot(SoundClip2);
else
	if(Equals(SoundIndex,3))
audio.PlayOneShot(SoundClip3);
else
	if(Equals(SoundIndex,4))
audio.PlayOneShot(SoundClip4);
else
	if(Equals(SoundIndex,5))
audio.PlayOneShot(SoundClip5);

chcsoundloop();
		}


	   public void  chcsoundloop () //fare`den çıkan sesin aralıksız tekrar etmesini sağlar
	    {

        // The loop goes on only while the chick is in range; StopAllCoroutines in FixedUpdate
        // clears a pending wait before a new approach.
        if(distancec>dist)
StartCoroutine (chcsounds());
	 

		}
}
