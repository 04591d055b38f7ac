/*
 * Spins the topfan object about its local z axis at wingsSpeed degrees per second, 1000 by
 * default.
 */
using UnityEngine;

public class FanSpinner : MonoBehaviour {
	public GameObject topfan;

	public FanSpinner() {
		wingsSpeed = 1000;
	}

	public virtual void Update () {
		topfan.transform.Rotate (0.0f, 0.0f, wingsSpeed * Time.deltaTime);
	}

	public virtual void Main() {
	}

	public float wingsSpeed;
}
