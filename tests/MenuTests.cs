/*
 * Plays the splash and menu scenes through the host and checks timing, clicks, preferences and
 * sounds by their drawn lines and standard output. Timed checks bracket each delay with one call
 * just short of it and one just past it.
 */
using UnityEngine;
using Xunit;

public class MenuTests {
	[Fact]
	public void SplashLeadsToTheMenuAfterFiveSeconds() {
		Play.Start(0);
		// The x of 200 is the screen's 1200 less the splash's 800, halved.
		Assert.Contains("DrawTexture (200, 200, 800, 360) splash", Host.Record);
		Play.Seconds(4.9);
		Assert.Equal(0, Application.loadedLevel);
		Play.Seconds(0.2);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void PlayShowsTheLoadingImageThenLevelTwoAfterThreeSeconds() {
		Play.Start(1);
		Play.Click(100, 500);
		Host.Frame();
		Assert.Contains("DrawTexture (0, 0, 1200, 720) loading", Host.Record);
		Assert.Equal(1, Play.Count("PlayOneShot click 3"));
		Play.Seconds(2.9);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal("", PlayerPrefs.GetString("I"));
		Play.Seconds(0.2);
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal("T", PlayerPrefs.GetString("I"));
	}

	[Fact]
	public void MoreGamesOpensTheStorePage() {
		Play.Start(1);
		Play.Click(1090, 230);
		Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=Example+Games", Play.Output.ToString());
		Assert.Equal(1, Play.Count("PlayOneShot click 2"));
	}

	[Fact]
	public void SoundButtonSwitchesSoundOnAndClicksOnlyWhenSwitchingOn() {
		Play.Start(1);
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
		Play.Click(1090, 460);
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
		Host.Frame();
		Assert.Contains("Button (1022.9, 388.8, 144, 158.4) sound off", Host.Record);
		// Switching sound off plays no click.
		Assert.Equal(0, Play.Count("PlayOneShot click 3"));
		Play.Click(1090, 460);
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
		Assert.Equal(1, Play.Count("PlayOneShot click 3"));
	}

	[Fact]
	public void MusicPreferenceSwitchesTheMenuAudio() {
		Play.Start(1);
		AudioSource music = GameObject.Find("Menu").GetComponent<AudioSource>();
		// The source follows MusicOn within one frame, with no reload.
		Assert.True(music.enabled);
		PlayerPrefs.SetString("MusicOn", "False");
		Host.Frame();
		Assert.False(music.enabled);
		PlayerPrefs.SetString("MusicOn", "True");
		Host.Frame();
		Assert.True(music.enabled);
	}

	[Fact]
	public void QuitDialogQuitsOnYesAndClosesOnNo() {
		Play.Start(1);
		// Setting Exit from outside opens the quit dialog on the next frame, with the Canvas gone
		// from the scene.
		PlayerPrefs.SetString("Exit", "T");
		Host.Frame();
		Assert.Null(GameObject.Find("Canvas"));
		Assert.Contains(") qui", Host.Record);
		Play.Click(450, 515);
		Assert.Equal(1, Play.Count("Quit"));
		Play.Click(790, 515);
		// No closes the dialog by setting Exit back to F.
		Assert.Equal("F", PlayerPrefs.GetString("Exit"));
		Host.Frame();
		Assert.NotNull(GameObject.Find("Canvas"));
		Assert.DoesNotContain(") qui", Host.Record);
	}
}
