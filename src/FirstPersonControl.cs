using UnityEngine;

/// <summary>
/// The player tank's control: the "Vertical" axis drives it along its forward axis and "Horizontal"
/// turns it. Driving burns fuel at fuelRate per second.
/// </summary>
public class FirstPersonControl : MonoBehaviour {
	[System.NonSerialized]
	public static bool isFuelStart;
	[System.NonSerialized]
	public static float maxFuel;
	public float speed;
	public float turnSpeed;
	public float fuelRate;

	public FirstPersonControl() {
		this.speed = 10;
		this.turnSpeed = 60;
		this.fuelRate = 2;
	}

	/// <summary>
	/// Static fields keep their values across Application.LoadLevel, so each run fills the tank here.
	/// </summary>
	public virtual void Start() {
		FirstPersonControl.maxFuel = 100;
		FirstPersonControl.isFuelStart = false;
	}

	public virtual void Update() {
		if (GameControllerScript.isPause || GameControllerScript.gameOver ||
		    EnemyBulletCollision.isPlayerDestroyed || FirstPersonControl.maxFuel <= 0)
			return;
		transform.Rotate(0.0f, Input.GetAxis("Horizontal")*this.turnSpeed*Time.deltaTime, 0.0f);
		float drive = Input.GetAxis("Vertical");
		if (drive != 0)
		{
			transform.position = transform.position + transform.forward*(drive*this.speed*Time.deltaTime);
			FirstPersonControl.isFuelStart = true;
			FirstPersonControl.maxFuel -= this.fuelRate*Time.deltaTime;
			if (FirstPersonControl.maxFuel < 0)
				FirstPersonControl.maxFuel = 0;
		}
	}

	public virtual void Main() {
	}
}
