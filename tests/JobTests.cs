/*
 * Drives Host with the same text commands a user types, then checks object activity, saved prefs,
 * scene names, printed output and the scripts' statics. xUnit builds a new instance per test, so
 * each has a fresh Host and its own captured output. Script state and PlayerPrefs last for the
 * whole run, so tests reset the statics they read and run one at a time.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics, as they do across Unity's scenes.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
	Host host = new Host();
	StringWriter output = new StringWriter();
	string[] cars = { "Coupe", "Hatchback", "Pickup" };

	public JobTests()
	{
		Console.SetOut(output);
		// Reset because Screen is static and one test enlarges it.
		Screen.width = 1280;
		Screen.height = 720;
	}

	void Run(params string[] lines)
	{
		foreach (string line in lines)
			host.Run(line);
	}

	bool[] Active(params string[] names)
	{
		// A name missing from the scene throws NullReferenceException.
		return Array.ConvertAll(names, name => host.Find(name).activeSelf);
	}

	GUITexture Gui(string name)
	{
		return host.Find(name).GetComponent<GUITexture>();
	}

	[Fact]
	public void ShowroomShowsTheSavedCar()
	{
		PlayerPrefs.SetString("Car", "Pickup");
		Run("load ngui_mainmenu");
		Assert.Equal(new[] { false, false, true }, Active(cars));
	}

	[Fact]
	public void ShowroomShowsTheFirstCarWhenNothingIsSavedAndNoneForAnUnknownName()
	{
		// An empty value reads as nothing saved; "Tractor" matches no car, so none is shown.
		PlayerPrefs.SetString("Car", "");
		Run("load ngui_mainmenu");
		Assert.Equal(new[] { true, false, false }, Active(cars));
		PlayerPrefs.SetString("Car", "Tractor");
		Run("load ngui_mainmenu");
		Assert.Equal(new[] { false, false, false }, Active(cars));
	}

	[Fact]
	public void MainMenuButtonsLoadTheirScenesAndExitQuits()
	{
		Run("load ngui_mainmenu", "click Play");
		Assert.Equal("RigScene", host.scene);
		Run("load ngui_mainmenu", "click Garage");
		Assert.Equal("Garage", host.scene);
		Run("load ngui_mainmenu", "click Exit");
		Assert.True(host.quit);
	}

	[Fact]
	public void GarageBrowsingShowsAndSavesTheCar()
	{
		// The static index survives earlier tests, so it is reset first.
		Garage_Left_On_Click.iterator = 0;
		Run("load Garage");
		Assert.Equal(new[] { true, false, false }, Active(cars));
		Assert.Equal("Coupe", PlayerPrefs.GetString("Car"));
		Run("click Right");
		Assert.Equal(new[] { false, true, false }, Active(cars));
		Assert.Equal("Hatchback", PlayerPrefs.GetString("Car"));
	}

	[Fact]
	public void GarageWrapsAtBothEndsOfOneSharedIndexAndBackLoadsItsLevel()
	{
		Garage_Left_On_Click.iterator = 0;
		// Left from index 0 wraps to 2, Pickup; Right from 2 wraps back to 0.
		Run("load Garage", "click Left");
		Assert.Equal(new[] { false, false, true }, Active(cars));
		Assert.Equal("Pickup", PlayerPrefs.GetString("Car"));
		Run("click Right");
		Assert.Equal(new[] { true, false, false }, Active(cars));
		Assert.Equal("Coupe", PlayerPrefs.GetString("Car"));
		Run("click Back");
		Assert.Equal("ngui_mainmenu", host.scene);
	}

	[Fact]
	public void GarageSelectLoadsTheMainMenu()
	{
		Run("load Garage", "click Select");
		Assert.Equal("ngui_mainmenu", host.scene);
	}

	[Fact]
	public void MenuButtonBeepsStoresItsNameHidesTheMenuAndLoadsItsLevel()
	{
		Run("load MainMenu");
		// Taken before the click, because the next scene builds its own Menu and Loading and the
		// checks are on these.
		GameObject menu = host.Find("Menu"), loading = host.Find("Loading");
		Run("click Races");
		Assert.Contains("sound beep", output.ToString());
		Assert.Equal("Races", MainMenuScriptCsharp.levelName);
		Assert.Equal(new[] { false, true }, new[] { menu.activeSelf, loading.activeSelf });
		Assert.Equal("LevelSelection", host.scene);
	}

	[Fact]
	public void CarSelectionGoLoadsTheLevelWhoseTileWasClicked()
	{
		Run("load LevelSelection", "click DistopiaCity");
		GameObject menu = host.Find("Menu"), loading = host.Find("Loading");
		// Clears the beep from the tile click so only Go's sound counts.
		output.GetStringBuilder().Clear();
		Run("click Go");
		Assert.Contains("sound beep", output.ToString());
		Assert.Equal(new[] { false, true }, new[] { menu.activeSelf, loading.activeSelf });
		// The tile clicked in the previous scene decides the level Go loads.
		Assert.Equal("DistopiaCity", host.scene);
	}

	[Fact]
	public void MenuButtonsSwapTexturesOnHoverAndQuitButtonsQuit()
	{
		foreach (string scene in new[] { "MainMenu", "CarSelection" }) {
			// A new Host each pass, since the previous pass's Quit set quit.
			host = new Host();
			string button = scene == "MainMenu" ? "FreeRun" : "Go";
			Run("load " + scene, "hover " + button);
			Assert.Equal(button + "RollOver", Gui(button).texture.name);
			Run("leave " + button);
			Assert.Equal(button, Gui(button).texture.name);
			Run("click Quit");
			Assert.True(host.quit);
		}
		// The MainMenu Quit button's name is still held after the CarSelection pass.
		Assert.Equal("Quit", MainMenuScriptCsharp.levelName);
	}

	[Fact]
	public void ShowroomStepsThroughTheCarsOnOneSharedIndex()
	{
		CarSelectButton.showCar = 0;
		Run("load CarSelection", "click Next");
		Assert.Equal(new[] { false, true, false }, Active(cars));
		Assert.Equal(1, CarSelectButton.showCar);
		Run("click Prev");
		Assert.Equal(new[] { true, false, false }, Active(cars));
	}

	[Fact]
	public void ShowroomStaysPutAtBothEnds()
	{
		CarSelectButton.showCar = 0;
		Run("load CarSelection", "click Prev");
		Assert.Equal(new[] { true, false, false }, Active(cars));
		// Three Next clicks from index 0 stop at 2.
		Run("click Next", "click Next", "click Next");
		Assert.Equal(new[] { false, false, true }, Active(cars));
	}

	[Fact]
	public void StepBackStepsDownTheSharedIndexAndStopsAtTheFirstCar()
	{
		CarSelectButton.showCar = 0;
		Run("load CarSelection", "click Next", "click Next", "click StepBack");
		Assert.Equal(new[] { false, true, false }, Active(cars));
		Run("click StepBack", "click StepBack");
		Assert.Equal(new[] { true, false, false }, Active(cars));
	}

	[Fact]
	public void PlatformTurnsTenDegreesASecond()
	{
		Run("load CarSelection", "wait 1.5");
		// Ten degrees a second times 1.5 seconds gives 15; the loading frame adds nothing, as its
		// deltaTime is 0.
		Assert.Equal(15, host.Find("CarPlace").transform.eulerAngles.y);
	}

	[Fact]
	public void RaceSceneShowsTheChosenCarEachFrame()
	{
		CarSelectButton.showCar = 2;
		Run("load RigScene");
		Assert.Equal(new[] { false, false, true }, Active(cars));
		CarSelectButton.showCar = 0;
		// "wait 0" runs a frame without time, showing that the shown car is re-read on each
		// Update.
		Run("wait 0");
		Assert.Equal(new[] { true, false, false }, Active(cars));
	}

	[Fact]
	public void TouchesOnTheSteeringButtonsTurn()
	{
		// At width 1280, x 100 lies in the left button's 0 to 199 span and x 1180 in the right's
		// 1080 to 1279.
		Run("load RigScene", "touch 100 100");
		Assert.Equal(-50, CarRightButton.rightAngle);
		Run("touch 1180 100");
		Assert.Equal(50, CarRightButton.rightAngle);
	}

	[Fact]
	public void LiftOnAButtonStopsAndTouchesElsewhereChangeNothing()
	{
		Run("load RigScene", "touch 1180 100", "lift 1180 100");
		Assert.Equal(0, CarRightButton.rightAngle);
		Run("touch 100 100", "lift 100 100");
		Assert.Equal(0, CarRightButton.rightAngle);
		// 640,500 hits neither button, so the 50 from the earlier touch stays.
		Run("touch 1180 100", "touch 640 500", "lift 640 500");
		Assert.Equal(50, CarRightButton.rightAngle);
	}

	[Fact]
	public void MainMenuFitsTheScreen()
	{
		Screen.width = 1920;
		Screen.height = 1080;
		Run("load MainMenu");
		Assert.Equal(new Rect(0, 0, 1920, 1080), Gui("Background").pixelInset);
		// 576 by 270 is 0.3 of 1920 and 0.25 of 1080; FreeRun sits at 1920 minus 576, Races one
		// button height above it.
		Assert.Equal(new Rect(0, 0, 576, 270), Gui("Quit").pixelInset);
		Assert.Equal(new Rect(1344, 0, 576, 270), Gui("FreeRun").pixelInset);
		Assert.Equal(new Rect(1344, 270, 576, 270), Gui("Races").pixelInset);
	}

	[Fact]
	public void LevelTilesAndCarDataAreCentredAndOffset()
	{
		Run("load LevelSelection");
		// At 1280 by 720, 640 minus 256 gives 384 and 360 minus 128 gives 232, so the two tiles
		// meet at the centre.
		Assert.Equal(new Rect(384, 232, 256, 256), Gui("DistopiaCity").pixelInset);
		Assert.Equal(new Rect(640, 232, 256, 256), Gui("CarLunapark").pixelInset);
		Run("load CarSelection");
		Assert.Equal(new Vector2(-700, 130), host.Find("CarData").guiText.pixelOffset);
	}
}
