using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Vehicles.Aeroplane;
using Xunit;

// One class, so the tests share the static engine one at a time.
public class GameTests
{
	/// <summary>
	/// Receives everything written through Console, including the stubs' Debug.Log output.
	/// </summary>
	readonly StringWriter log = new StringWriter();

	public GameTests()
	{
		Console.SetOut(log);
		// Also empties the preference file, so unlock flags from an earlier test or run cannot
		// carry over.
		PlayerPrefs.DeleteAll();
		Application.buildScene = Scene.Build;
	}

	static PlayUI Load(int level)
	{
		PlayerPrefs.SetInt("Level", level);
		Application.LoadLevel("GamePlay");
		return GameObject.FindObjectOfType<PlayUI>();
	}

	string TakeLog()
	{
		var text = log.ToString();
		log.GetStringBuilder().Clear();
		return text;
	}

	[Fact]
	public void StartingALevelSetsUpItsPlaneButtonInstructionClockAndAds()
	{
		var ui = Load(4);
		// Level 4 shows the seventh level root and the second plane at the second start point, so
		// level numbers are not indexes into these arrays.
		Assert.True(ui.Level[6].activeSelf);
		Assert.True(ui.AirPlane2.activeSelf);
		Assert.False(ui.AirPlane.activeSelf);
		Assert.Equal(ui.LevelStartPosition[1].transform.position, ui.AirPlane2.transform.position);
		Assert.Equal(ui.LevelStartPosition[1].transform.rotation, ui.AirPlane2.transform.rotation);
		Assert.Equal(0.3f, ui.SpeedSlider.value);
		Assert.True(ui.FireButton.activeSelf);
		Assert.Equal("Multiple Enemy bases found, Destroy them immediately", ui.InstructionImage.transform.FindChild("Text").gameObject.GetComponent<Text>().text);
		var ads = TakeLog();
		Assert.Contains("ADMOB_BANNER_ID at Bottom shown", ads);
		Assert.Contains("ADMOB_BANNER_ID at TopRight shown", ads);
		Time.Run(1);
		// After one simulated second, 64 frames of 1/64 s, the clock reads 199.
		Assert.Equal("199", ui.TimeText.text);
	}

	[Fact]
	public void ThrottleMovesThePlaneAndSteerTurnsIt()
	{
		var ui = Load(2);
		// The axes are reset first because Input is static and keeps whatever an earlier test set.
		Input.SetAxis("Vertical", 0);
		Input.SetAxis("Horizontal", 0);
		ui.SpeedSlider.value = 1;
		Time.Run(1);
		Assert.Equal(new Vector3(0, 0, 1), ui.AirPlane.transform.position);
		Input.SetAxis("Vertical", 1);
		Time.Run(1);
		Assert.True(ui.AirPlane.transform.forward.y > 0.5f);
		Assert.True(ui.AirPlane.transform.position.y > 0);
	}

	[Fact]
	public void RunningOutOfTimeFailsTheLevel()
	{
		var ui = Load(2);
		// Level 2's clock reaches 1 after 119 seconds and fails the level on the next second. That
		// stops time, mutes the sound and shows the level-fail ad.
		Time.Run(119);
		Assert.Equal("1", ui.TimeText.text);
		Assert.False(ui.LevelFail.activeSelf);
		Time.Run(1);
		Assert.True(ui.LevelFail.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, AudioListener.volume);
		Assert.Contains("full-screen ad levelFail", TakeLog());
	}

	[Fact]
	public void InstructionAndHandShowForFiveSeconds()
	{
		var ui = Load(1);
		Assert.Equal("Move the throttle full up", ui.InstructionImage.transform.FindChild("Text").gameObject.GetComponent<Text>().text);
		Assert.True(ui.SpeedSlider.transform.FindChild("HandUpAnimated").gameObject.activeSelf);
		Time.Run(4);
		Assert.True(ui.InstructionImage.activeSelf);
		Time.Run(1);
		Assert.False(ui.InstructionImage.activeSelf);
		Assert.False(ui.SpeedSlider.transform.FindChild("HandUpAnimated").gameObject.activeSelf);
	}

	[Fact]
	public void PauseHoldsTheClockAndSwapsTheBannerForNativeAdsUntilResume()
	{
		var ui = Load(2);
		Time.Run(1);
		TakeLog();
		ui.OnPause();
		Assert.True(ui.PausePanel.activeSelf);
		Assert.False(ui.PlayPanel.activeSelf);
		Assert.Equal(0, AudioListener.volume);
		var ads = TakeLog();
		Assert.Contains("full-screen ad levelCompleteOrPause", ads);
		Assert.Contains("ADMOB_BANNER_ID at Bottom hidden", ads);
		Assert.Contains("ADMOB_NATIVE_AD_ID at TopRight shown", ads);
		Assert.Contains("ADMOB_NATIVE_AD_ID at BottomRight shown", ads);
		// Ten seconds while paused leave the clock at 119, so it holds; one second after resume
		// brings it to 118.
		Time.Run(10);
		Assert.Equal("119", ui.TimeText.text);
		ui.OnResume();
		Assert.True(ui.PlayPanel.activeSelf);
		Assert.False(ui.PausePanel.activeSelf);
		Assert.Equal(1, AudioListener.volume);
		ads = TakeLog();
		Assert.Contains("ADMOB_NATIVE_AD_ID at TopRight hidden", ads);
		Assert.Contains("ADMOB_NATIVE_AD_ID at BottomRight hidden", ads);
		Assert.Contains("ADMOB_BANNER_ID at TopRight shown", ads);
		Time.Run(1);
		Assert.Equal("118", ui.TimeText.text);
	}

	[Fact]
	public void LandingGearButtonTogglesWheelClose()
	{
		// The button flips WheelClose on the third plane's Animator; an unset flag reads false, so
		// the first press sets it.
		var ui = Load(7);
		var animator = ui.AirPlane3.GetComponent<Animator>();
		ui.OnWheelsOpenClose();
		Assert.True(animator.GetBool("WheelClose"));
		ui.OnWheelsOpenClose();
		Assert.False(animator.GetBool("WheelClose"));
	}

	[Fact]
	public void BombButtonShowsTheBombAndItsCameraFreeOfThePlane()
	{
		var ui = Load(13);
		Assert.True(ui.BombButton.activeSelf);
		// Bomb and BombViewCam start inactive under the third plane; Find can see them only if the
		// click made them active, and they end up detached to the root.
		ui.OnBombClick();
		foreach (var name in new[] { "Bomb", "BombViewCam" })
		{
			Assert.NotNull(GameObject.Find(name));
			Assert.Null(GameObject.Find(name).transform.parent);
		}
	}

	[Fact]
	public void LevelCompleteUnlocksTheNextLevelOnce()
	{
		var ui = Load(3);
		ui.LevelComplete();
		Assert.True(ui.LevelCompletePanel.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("T", PlayerPrefs.GetString("LevelFourUnlock"));
		Assert.Contains("full-screen ad levelCompleteOrPause", TakeLog());
		// Clearing the flag and hiding the panel shows that a second LevelComplete neither sets
		// the flag again nor reopens the panel.
		PlayerPrefs.SetString("LevelFourUnlock", "");
		ui.LevelCompletePanel.SetActive(false);
		ui.LevelComplete();
		Assert.Equal("", PlayerPrefs.GetString("LevelFourUnlock"));
		Assert.False(ui.LevelCompletePanel.activeSelf);
	}

	[Fact]
	public void RestartHomeAndNextLevelLoadTheirScenes()
	{
		var ui = Load(5);
		ui.onRestart();
		Assert.Equal("GamePlay", Application.loadedLevelName);
		// Restart rebuilds the scene, so a new PlayUI replaces the old one.
		Assert.NotSame(ui, GameObject.FindObjectOfType<PlayUI>());
		Assert.True(GameObject.FindObjectOfType<PlayUI>().Level[3].activeSelf);
		TakeLog();
		GameObject.FindObjectOfType<PlayUI>().OnHome();
		Assert.Equal("Loading", Application.loadedLevelName);
		Assert.Contains("ADMOB_BANNER_ID at TopRight hidden", TakeLog());
		// NextLevel loads the menu instead of a level and leaves the static IsNextLevelClick flag
		// set.
		Load(5).NextLevel();
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.True(PlayUI.IsNextLevelClick);
	}

	[Fact]
	public void RateUsOpensTheStorePage()
	{
		Load(1).OnRateUsClick();
		Assert.Contains("OpenURL market://details?id=com.telnoto.aiplane.flight.pilot.simulator.free", TakeLog());
	}
}
