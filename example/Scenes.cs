/*
 * Builds each scene in code. Register puts three builders in Host.Scenes in build order, so index
 * 0 is the splash, 1 the menu and 2 the level. The host calls a builder right after emptying the
 * scene, so every GameObject the builder makes lands in that scene. The builders fill the public
 * fields the scripts read, and Skin(n) gives a skin of n empty custom styles.
 */
using System.Linq;
using UnityEngine;

/// <summary>
/// The game's scenes in build order, built in code with the inspector values that the scripts need.
/// </summary>
public static class Scenes {
	public static void Register() {
		// Clearing first keeps a second call from adding copies after the first three.
		Host.Scenes.Clear();
		Host.Scenes.Add(new("SplashScreen", Splash));
		Host.Scenes.Add(new("Loading", Menu));
		Host.Scenes.Add(new("Level 2", Level2));
	}

	static void Splash() {
		new GameObject("SplashScreen").AddComponent<SplashScreen>().splashTexture = new Texture2D(800, 360) { name = "splash" };
	}

	static void Menu() {
		GameObject menuObject = new GameObject("Menu");
		menuObject.AddComponent<AudioSource>();
		Menu menu = menuObject.AddComponent<Menu>();
		menu.mySkin = Skin(7);
		menu.cnvs = new GameObject("Canvas");
		menu.texSoundOn = new Texture2D(144, 158) { name = "sound on" };
		menu.texSoundOff = new Texture2D(144, 158) { name = "sound off" };
		menu.loadImage = new Texture2D(1200, 720) { name = "loading" };
		menu.buttonClick = new AudioClip { name = "click" };
	}

	static void Level2() {
		new GameObject("GameController").AddComponent<GameControllerScript>().guiSkin = Skin(10);
		HealthBarScript health = new GameObject("HealthBar").AddComponent<HealthBarScript>();
		health.clockBG = new Texture2D(400, 50) { name = "healthBG" };
		health.clockFG = new Texture2D(400, 50) { name = "healthFG" };
		FuelBarScript fuel = new GameObject("FuelBar").AddComponent<FuelBarScript>();
		fuel.clockBG = new Texture2D(400, 50) { name = "fuelBG" };
		fuel.clockFG = new Texture2D(400, 50) { name = "fuelFG" };

		// Prefabs are taken out of the scene, so they run no frames and Find misses them; the one
		// smoke object serves both guns.
		GameObject smoke = Host.Prefab("Smoke");
		GameObject player = new GameObject("Player Tank");
		player.AddComponent<AudioSource>();
		player.AddComponent<FirstPersonControl>();
		player.AddComponent<EnemyBulletCollision>();
		TurretPosition turret = player.AddComponent<TurretPosition>();
		turret.guiSkin = Skin(2);
		turret.Shot = new AudioClip { name = "rocket shot" };
		turret.bullet = Host.Prefab("Rocket").transform;
		turret.tankCannonParticle = smoke.transform;
		TurretScript gun = player.AddComponent<TurretScript>();
		// AddComponent returns the Rigidbody, so bullet is the prefab's body, and Instantiate
		// hands back the clone's matching body.
		gun.bullet = Host.Prefab("Cannon Rocket").AddComponent<Rigidbody>();
		gun.bulletSound = new AudioClip { name = "cannon shot" };
		gun.cannonBulletRotation = Quaternion.identity;
		gun.tankCannonParticle = smoke.transform;
		gun.rocketFont = new GUIStyle();
		new GameObject("TurretParticlePos").transform.position = new Vector3(0, 2, 4);
		new GameObject("TurrePosition").transform.position = new Vector3(0, 2, 3);

		TankSequenceController waves = new GameObject("TankSequence").AddComponent<TankSequenceController>();
		waves.tankActive = new[] { false, true, true };
		waves.tankArray = Enumerable.Range(0, 12).Select(Tank).ToArray();

		GameObject fan = new GameObject("Fan");
		fan.transform.position = new Vector3(20, 10, 0);
		// One "Fan Blades" object is shared: the assignment sets FanOrbiter's topfan first, then
		// FanSpinner's.
		fan.AddComponent<FanSpinner>().topfan = fan.AddComponent<FanOrbiter>().topfan = new GameObject("Fan Blades");
	}

	static GameObject Tank(int index) {
		GameObject tank = new GameObject("Enemy Tank " + index);
		// Twelve tanks at x = index*10-55, from -55 to 55, all at z 60; only tank 0 starts active.
		tank.transform.position = new Vector3(index*10-55, 0, 60);
		tank.AddComponent<MeshCollider>();
		tank.AddComponent<TargetEnemyTank>().speed = 1;
		tank.SetActive(index == 0);
		return tank;
	}

	static GUISkin Skin(int styles) {
		return new GUISkin { customStyles = Enumerable.Range(0, styles).Select(i => new GUIStyle()).ToArray() };
	}
}
