using UnityEngine;

/// <summary>
/// Holds whether the drone is active, which hides both bars. Nothing in this code starts a drone.
/// </summary>
public class GunScript : MonoBehaviour {
	[System.NonSerialized]
	public static bool isDroneActive;

	public GunScript() {
	}

	public virtual void Main() {
	}
}
