using UnityEngine;

/// <summary>
/// The menu camera. While camtar is raised (help is open) it turns smoothly toward target; once it
/// is lowered it turns back to where it looked at the start.
/// </summary>
public class smoothlookat : MonoBehaviour {
	public static bool camtar;
	public Transform target;
	public float damping = 3f;
	private Quaternion startRotation;

	public void Start () {
		startRotation = transform.rotation;
	}

	public void Update () {
		Quaternion wanted = startRotation;
		if (camtar)
			wanted = Quaternion.LookRotation(target.position - transform.position);
		transform.rotation = Quaternion.Slerp(transform.rotation, wanted, Time.deltaTime * damping);
	}
}
