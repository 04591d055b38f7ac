/*
 * Orbits this object about the world origin's up axis at 20 degrees per second.
 */
using UnityEngine;

public class FanOrbiter : MonoBehaviour {
	public GameObject topfan;

	public FanOrbiter() {
	}

	public virtual void Update () {
		transform.RotateAround (Vector3.zero, Vector3.up, 20*Time.deltaTime);
	}

	public virtual void Main() {
	}
}
