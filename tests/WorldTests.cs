/*
 * Checks the level 2 world by stepping frames and reading transforms: enemy tank waves, the enemy
 * turret's aim and pause, and the fan's motion.
 */
using System;
using UnityEngine;
using Xunit;

public class WorldTests {
	[Fact]
	public void EachWaveOfTanksIsReleasedWhenTheLastIsDestroyed() {
		Play.Start(2);
		// These are tank numbers per wave. A tank counts as released when GameObject.Find sees it,
		// since Find skips inactive objects, and the loop checks only tanks 1 to 11.
		int[][] waves = { new[] { 0 }, new[] { 1, 5 }, new[] { 2, 3, 4, 6 }, new[] { 7, 8, 9, 10, 11 } };
		for (int wave = 0; wave < waves.Length; wave++) {
			Host.Frame();
			for (int tank = 1; tank < 12; tank++)
				Assert.Equal(Array.IndexOf(waves[wave], tank) >= 0, GameObject.Find("Enemy Tank " + tank) != null);
			foreach (int tank in waves[wave])
				GameObject.Find("Enemy Tank " + tank).SetActive(false);
		}
	}

	[Fact]
	public void EnemyTurretTurnsTowardThePlayerAndHoldsStillWhilePaused() {
		Play.Start(2);
		Transform turret = GameObject.Find("Enemy Tank 0").transform;
		Vector3 start = turret.forward;
		Play.Seconds(1);
		// The acos of the dot of two unit vectors is the angle between them, so one second turns
		// the turret by 1 radian, to two places.
		Assert.Equal(1, Math.Acos(Vector3Dot(start, turret.forward)), 2);
		Assert.True(turret.forward.x > start.x);
		Play.Click(70, 150);
		Vector3 paused = turret.forward;
		Play.Seconds(1);
		Assert.Equal(paused, turret.forward);
		Play.Click(760, 400);
		Play.Seconds(2);
		Vector3 toPlayer = (GameObject.Find("Player Tank").transform.position - turret.position).normalized;
		Assert.Equal(1, Vector3Dot(toPlayer, turret.forward), 4);
	}

	[Fact]
	public void FanSpinsAtItsRateAndOrbitsTheOrigin() {
		Play.Start(2);
		Transform fan = GameObject.Find("Fan").transform, blades = GameObject.Find("Fan Blades").transform;
		double spin = Math.Atan2(blades.right.y, blades.right.x), orbit = Math.Atan2(fan.position.z, fan.position.x);
		Play.Seconds(0.1);
		// 0.1 s is 5 frames, so 100 degrees of spin is 1000 degrees per second and -2 degrees of
		// orbit is -20 degrees per second.
		Assert.Equal(100, (Math.Atan2(blades.right.y, blades.right.x) - spin)*180/Math.PI, 2);
		Assert.Equal(-2, (Math.Atan2(fan.position.z, fan.position.x) - orbit)*180/Math.PI, 2);
		Assert.Equal(10, fan.position.y, 4);
	}

	static double Vector3Dot(Vector3 a, Vector3 b) => a.x*b.x + a.y*b.y + a.z*b.z;
}
