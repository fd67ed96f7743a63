/*
 * Moves the object by step along x on every physics step. Each time more than 5 seconds
 * accumulate, it turns the object 180 degrees and reverses step. After the second turn the target
 * moves 10 units toward negative x and grows fourfold; after the fourth turn it shrinks back,
 * moves another 10 units, and count restarts.
 */
using UnityEngine;

public class PatrolMover : MonoBehaviour {

	public float bokum ;
	public float step = 0.8f;
	public int count ;
	
	public GameObject target ;
	
	void FixedUpdate () {
		
		bokum += Time.deltaTime;
		Vector3 position = transform.position;
		position.x = transform.position.x + step;
		transform.position = position;
		
		if(bokum > 5){
			Vector3 angles = transform.localEulerAngles;
			angles.y = transform.localEulerAngles.y + 180;
			transform.localEulerAngles = angles;
			bokum = 0;
			step *= -1;
			count += 1;
		}
		
		if(count == 2){
			count = 3;
			Vector3 targetPosition = target.transform.position;
			targetPosition.x -= 10;
			target.transform.position = targetPosition;
			target.transform.localScale *= 4;
			
		}
		
		if(count == 4){
			count = 0 ;
			target.transform.localScale /= 4;
			Vector3 targetPosition = target.transform.position;
			targetPosition.x -= 10;
			target.transform.position = targetPosition;
		}
	
	}
}
