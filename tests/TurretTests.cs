/*
 * Drives level 2 through the Play helpers and checks the rocket count, spawned objects, shot
 * sounds and drawn labels against frame counts. Each test begins with Play.Start, which clears
 * prefs and input, and time moves only through Host.Frame, where Play.Seconds counts 0.02 s per
 * frame.
 */
using UnityEngine;
using Xunit;

public class TurretTests {
	[Fact]
	public void TouchOnTheFireButtonFiresOnceEachFireRateWithSmokeForAFifthOfASecond() {
		Play.Start(2);
		// A touch off the fire button must leave all 60 rockets.
		Host.Touches.Add(new Vector2(100, 150));
		Host.Frame();
		Assert.Equal(60, GameControllerScript.cannonRocket);
		Host.Touches[0] = new Vector2(1100, 150);
		Host.Frame();
		Assert.Equal(59, GameControllerScript.cannonRocket);
		Assert.NotNull(GameObject.Find("Rocket(Clone)"));
		Assert.NotNull(GameObject.Find("Smoke(Clone)"));
		Assert.Equal(1, Play.Count("Play rocket shot"));
		Play.Seconds(0.2);
		Assert.Null(GameObject.Find("Smoke(Clone)"));
		// After 0.2 s plus 1.7 s, which is 95 frames, there is still no second shot; 10 more
		// frames bring it, so the fire rate lies between the two.
		Play.Seconds(1.7);
		Assert.Equal(59, GameControllerScript.cannonRocket);
		Play.Seconds(0.2);
		Assert.Equal(58, GameControllerScript.cannonRocket);
	}

	[Fact]
	public void LeftControlFiresInTheEditorUntilNoRocketIsLeft() {
		Play.Start(2, RuntimePlatform.WindowsEditor);
		Assert.DoesNotContain(") fire 1", Host.Record);
		GameControllerScript.cannonRocket = 2;
		Host.Keys.Add(KeyCode.LeftControl);
		Play.Seconds(5);
		Assert.Equal(0, GameControllerScript.cannonRocket);
		Assert.Equal(3, Play.Count("Play rocket shot"));
		Assert.Contains("Label (1128, 612, 72, 72) \"0\"", Host.Record);
	}

	[Fact]
	public void ShotSoundFollowsTheMenusSoundOn() {
		Play.Start(2);
		// This is set after Start, so the pref is read when each shot fires, not when the scene
		// loads.
		PlayerPrefs.SetString("SoundOn", "False");
		Host.Touches.Add(new Vector2(1100, 150));
		Host.Frame();
		Assert.Equal(59, GameControllerScript.cannonRocket);
		Assert.Equal(0, Play.Count("Play rocket shot"));
		PlayerPrefs.SetString("SoundOn", "True");
		Play.Seconds(2);
		Assert.Equal(58, GameControllerScript.cannonRocket);
		Assert.Equal(1, Play.Count("Play rocket shot"));
	}

	[Fact]
	public void RocketButtonPushesARocketThatIsGoneAfterHalfASecond() {
		Play.Start(2);
		Play.Click(1050, 630);
		Assert.Equal(59, GameControllerScript.cannonRocket);
		Assert.Equal(1, Play.Count("Play cannon shot"));
		GameObject rocket = GameObject.Find("Cannon Rocket(Clone)");
		Assert.Equal(-300, rocket.GetComponent<Rigidbody>().velocity.x);
		Host.Frame();
		Assert.True(rocket.transform.position.x < 0);
		Play.Seconds(0.5);
		Assert.Null(GameObject.Find("Cannon Rocket(Clone)"));
	}
}
