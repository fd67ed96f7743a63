/*
 * Makes this object trail a target on each physics step. Its yaw and height ease toward the
 * target's, it is placed distance units behind the target along the eased yaw, and then it turns
 * to face the target. Its AudioSource is restarted whenever it stops.
 */
using System;
using UnityEngine;

[Serializable]
public class Smooth : MonoBehaviour
{
	public Transform target;
	public float distance = 10f;
	public float height = 5f;
	public float heightDamping = 2f;
	public float rotationDamping = 3f;

	public virtual void FixedUpdate()
	{
		if (! target)
		{
			return;
		}
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		// With rotationDamping 3 and a 0.02 s step, t is 0.06, so each step covers 6% of the
		// remaining yaw gap.
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
		transform.position = target.position;
		transform.position = transform.position - currentRotation * Vector3.forward * distance;
		Vector3 position = transform.position;
		position.y = currentHeight;
		transform.position = position;
		transform.LookAt(target);
		if (! GetComponent<AudioSource>().isPlaying)
		{
			GetComponent<AudioSource>().Play();
		}
	}
}
