/*
 * Plays level 2 through the host and checks the game's rules against drawn GUI lines, output and
 * static state: pausing, mission and level completion, health, game over and fuel. Results are
 * read from the scripts' static fields or preferences, so the expected numbers follow from the
 * scripts' constants, such as 10 damage a hit and a fixed 0.02 s frame.
 */
using UnityEngine;
using Xunit;

public class LevelTests {
	[Fact]
	public void PauseStoresUOnceThenResumesRestartsAndGoesToTheMenu() {
		Play.Start(2);
		Play.Click(70, 150);
		Assert.True(GameControllerScript.isPause);
		Assert.Contains(") Game Paused", Host.Record);
		Assert.Equal("T", PlayerPrefs.GetString("U"));
		PlayerPrefs.SetString("U", "");
		Play.Seconds(1);
		Assert.Equal("", PlayerPrefs.GetString("U"));
		Play.Click(760, 400);
		Assert.False(GameControllerScript.isPause);
		Play.Click(70, 150);
		Assert.Equal("T", PlayerPrefs.GetString("U"));
		Play.Click(400, 400);
		// Two loads of level 2 are in the output: the first one and the restart.
		Assert.Equal(2, Play.Count("LoadLevel 2 Level 2"));
		Host.Frame();
		Assert.False(GameControllerScript.isPause);
		Play.Click(70, 150);
		Play.Click(590, 400);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void MissionCompleteShowsTheCountsAndAddsXpOnce() {
		Play.Start(2);
		PlayerPrefs.SetInt("XPPoint", 150);
		GameControllerScript.xpPoint = 40;
		GameControllerScript.machineGunDestroyedCount = 2;
		GameControllerScript.tankDestroyedCount = 9;
		Play.Seconds(1);
		Assert.Equal(190, PlayerPrefs.GetInt("XPPoint"));
		foreach (string label in new[] { "Mission Completed ", "9", "2", "190" })
			Assert.Contains(") \"" + label + "\"", Host.Record);
		Assert.DoesNotContain(") pause", Host.Record);
		Play.Click(400, 600);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void LevelCompleteAtThirtyTanksRestartsOrLeaves() {
		Play.Start(2);
		GameControllerScript.tankDestroyedCount = 30;
		Host.Frame();
		Assert.Equal(1, Play.Count("Level Complete"));
		Assert.Equal("T", PlayerPrefs.GetString("U"));
		GunScript.isDroneActive = true;
		Play.Click(450, 430);
		Assert.Equal(2, Play.Count("LoadLevel 2 Level 2"));
		Host.Frame();
		Assert.Contains(") fuelFG", Host.Record);
		GameControllerScript.tankDestroyedCount = 30;
		Play.Click(700, 430);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void HealthBarFollowsEachHit() {
		Play.Start(2);
		// 325.2 is 100/100*400/1.23, the same scale the fuel check below uses, with 400 the
		// texture's width; 90 health after one hit gives 292.7, and 70 after three gives 227.6.
		Assert.Equal(325.2f, Play.Fill("healthFG"));
		Play.Hit(1);
		Assert.Equal(90, GameControllerScript.maxHealth);
		Assert.Equal(292.7f, Play.Fill("healthFG"));
		Play.Hit(2);
		Assert.Equal(227.6f, Play.Fill("healthFG"));
	}

	[Fact]
	public void GameOverAtZeroHealthStoresHThenRestartsOrLeaves() {
		Play.Start(2);
		// Nine hits of 10 leave 10 health; the tenth brings it to 0, which counts as destroyed.
		Play.Hit(9);
		Assert.False(EnemyBulletCollision.isPlayerDestroyed);
		Play.Hit(1);
		Assert.True(EnemyBulletCollision.isPlayerDestroyed);
		Assert.Contains(") Game Over", Host.Record);
		Assert.DoesNotContain(") healthFG", Host.Record);
		Assert.Equal("T", PlayerPrefs.GetString("H"));
		GunScript.isDroneActive = true;
		Play.Click(450, 400);
		Host.Frame();
		Assert.False(EnemyBulletCollision.isPlayerDestroyed);
		Assert.Contains(") healthFG", Host.Record);
		Assert.Equal(100, GameControllerScript.maxHealth);
		Play.Hit(10);
		Play.Click(700, 400);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void FuelBurnsOnlyWhileDrivingNotWhilePausedAndStopsAtEmpty() {
		Play.Start(2);
		Transform tank = GameObject.Find("Player Tank").transform;
		Host.Axes["Horizontal"] = 1;
		Play.Seconds(1);
		// Turning alone leaves drive at 0, so no fuel burns.
		Assert.Equal(100, FirstPersonControl.maxFuel);
		Assert.False(FirstPersonControl.isFuelStart);
		Host.Axes["Horizontal"] = 0;
		Host.Axes["Vertical"] = 1;
		Vector3 start = tank.position;
		Play.Seconds(1);
		// One second of 50 frames at 0.02 s burns 2*1 = 2 fuel and moves 10*1 = 10 units.
		Assert.Equal(98, FirstPersonControl.maxFuel, 2);
		Assert.Equal(10, (tank.position - start).magnitude, 2);
		Assert.Equal(FirstPersonControl.maxFuel/100*400/1.23f, Play.Fill("fuelFG"), 1);
		Play.Click(70, 150);
		float paused = FirstPersonControl.maxFuel;
		Play.Seconds(1);
		Assert.Equal(paused, FirstPersonControl.maxFuel);
		Play.Click(760, 400);
		// At 100 a second the rest of the fuel is gone within a second; after that Update returns
		// early, so the tank no longer moves.
		tank.gameObject.GetComponent<FirstPersonControl>().fuelRate = 100;
		Play.Seconds(1);
		start = tank.position;
		Play.Seconds(1);
		Assert.Equal(0, FirstPersonControl.maxFuel);
		Assert.Equal(0, Play.Fill("fuelFG"));
		Assert.Equal(start, tank.position);
	}
}
