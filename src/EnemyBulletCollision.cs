using UnityEngine;

/// <summary>
/// Sits on the player tank: each enemy bullet that hits it takes damage off
/// GameControllerScript.maxHealth, and at 0 the player is destroyed.
/// </summary>
public class EnemyBulletCollision : MonoBehaviour {
	[System.NonSerialized]
	public static bool isPlayerDestroyed;
	public int damage;

	public EnemyBulletCollision() {
		this.damage = 10;
	}

	public virtual void OnCollisionEnter(Collision collision) {
		GameControllerScript.maxHealth -= this.damage;
		// The health bar follows maxHealth once this is set.
		GameControllerScript.isHealthFall = true;
		if (GameControllerScript.maxHealth <= 0)
			EnemyBulletCollision.isPlayerDestroyed = true;
	}

	public virtual void Main() {
	}
}
