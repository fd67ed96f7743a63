/*
 * Each frame, copies the target's x and z onto this object and keeps its own y, so it follows the
 * target on the horizontal plane.
 */
using UnityEngine;

public class NewBehaviourScript : MonoBehaviour {

	public Transform target;
	
	// Update is called once per frame
	void Update () {
	
		Vector3 position = transform.position;
		position.x = target.position.x;
		transform.position = position;
		position = transform.position;
		position.z = target.position.z;
		transform.position = position;
	
	}
}
