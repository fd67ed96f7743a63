/*
 * Keeps a looping run animation at speed 4 and plays one of five clips at the object's position at
 * random intervals, with no end.
 */
using UnityEngine;
using System.Collections;

public class menuchc : MonoBehaviour {
public object SoundIndex;
public AudioClip SoundClip1;
	public AudioClip SoundClip2;
	public AudioClip SoundClip3;
	public AudioClip SoundClip4;
	public AudioClip SoundClip5;

  public void  Start () {
 animation["run"].wrapMode = WrapMode.Loop;
  StartCoroutine(chcsounds());
   animation["run"].speed=4;
   
 }
 
 
 	   public IEnumerator  chcsounds () //fare`den rastgele zamanlar`da ses çıkarma fonksiyonu
	    {
 			SoundIndex=Random.Range(1,6);
	    	// Integer Range gives a wait of 2 to 5 seconds, and the index is 1 to 5.
	    	yield return new WaitForSeconds(Random.Range(2,6));


			// PlayClipAtPoint plays a one-shot at the position and needs no AudioSource on this
			// object.
			if(Equals(SoundIndex,1))
			AudioSource.PlayClipAtPoint(SoundClip1,transform.position);
			else
				if(Equals(SoundIndex,2))
			AudioSource.PlayClipAtPoint(SoundClip2,transform.position);
			else
				if(Equals(SoundIndex,3))
			 AudioSource.PlayClipAtPoint(SoundClip3,transform.position);
			else
				if(Equals(SoundIndex,4))
			AudioSource.PlayClipAtPoint(SoundClip4,transform.position);
			else
				if(Equals(SoundIndex,5))
			AudioSource.PlayClipAtPoint(SoundClip5,transform.position);

			chcsoundloop();
		}

	   public void  chcsoundloop () //fare`den çıkan sesin aralıksız tekrar etmesini sağlar
	    {
        
		// The restart has no condition, so each sound schedules the next for as long as the
		// behaviour runs.
		StartCoroutine (chcsounds());
	 

		}
}
