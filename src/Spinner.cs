/*
 * Turns the object about its y axis at 30 degrees per second.
 */
using UnityEngine;

public class Spinner : MonoBehaviour {
public void FixedUpdate() {
transform.Rotate(0, 30 * Time.deltaTime, 0);
}
}
