/*
 * Checks the menu flow: the daily diamond popup, screen changes through JwChangeScreen, their
 * analytics lines, the escape key and the debug panel. Menu registers a builder for each screen
 * name. Each builder makes a game controller whose JwChangeScreen gets its next and last
 * progression screens by reflection, so every listed load reaches a scene with the same kind of
 * controller. Change looks the controller up in the scene loaded now, so it has to be called again
 * after each load.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>J2 daily diamond, J4 screen changes and J18 debug log.</summary>
public class MenuTests
{
	/// <summary>
	/// Every screen name that a JwChangeScreen call loads in these tests gets a builder from Menu.
	/// </summary>
	static readonly string[] screens = { "MainMenue", "Shop", "Credits", "Help", "optionScreen", "SuperSonicVideoScreen", "CoupleScreen", "ProgressionMap", "CookScreen" };

	static void Menu(string next, string last)
	{
		foreach (string screen in screens)
		{
			Host.RegisterScene(screen, () =>
			{
				GameObject controller = Game.Object("GameController", "GameController");
				controller.AddComponent<JwPlayerVariables>();
				JwChangeScreen change = controller.AddComponent<JwChangeScreen>();
				// Host.Set writes these private fields by their name strings, so renaming the
				// fields in JwChangeScreen breaks these tests.
				Host.Set(change, "_nextScreenInGameProgression", next);
				Host.Set(change, "_lastScreenInGameProgression", last);
			});
		}
	}

	static JwChangeScreen Change() { return GameObject.FindGameObjectWithTag("GameController").GetComponent<JwChangeScreen>(); }

	[Fact]
	public void J2_ANewDayGivesOneDiamondAfterThePopupsDelayAndTheSameDayNone()
	{
		Game.NewRun();
		// A last login one day back makes this run count as a new day.
		PlayerPrefs.SetString("dateOfLastLogin", DateTime.Now.AddDays(-1).ToString());
		GameObject popup = null;
		Action build = () =>
		{
			Game.Object("GameController", "GameController").AddComponent<JwPlayerVariables>();
			JwGetDiamondForPlayingToday daily = Game.Object("Daily").AddComponent<JwGetDiamondForPlayingToday>();
			popup = daily.popup = Game.Object("Popup");
		};
		Game.Load("MainMenue", build);
		// The popup is still hidden after one frame and shows after three. A few frames later the
		// fresh install's 5 diamonds have become 6.
		Game.Frames(1);
		Assert.False(popup.activeSelf);
		Game.Frames(2);
		Assert.True(popup.activeSelf);
		Game.Frames(3);
		Assert.Equal(6, JwPlayerVariables.diamondsCurrently);
		GameObject.Find("Daily").GetComponent<JwGetDiamondForPlayingToday>().closePopup();
		Game.Frames(3);
		Assert.False(popup.activeSelf);

		// A second load on the same day must neither show the popup nor add a diamond, so the
		// first load must have recorded today's login.
		Game.Load("MainMenue", build);
		Game.Frames(5);
		Assert.False(popup.activeSelf);
		Assert.Equal(6, JwPlayerVariables.diamondsCurrently);
	}

	[Fact]
	public void J4_EachLoadRaisesTheEndOfScreenEventFirstAndReachesItsScene()
	{
		Game.NewRun();
		Menu("CoupleScreen", "ProgressionMap");
		string endedIn = null;
		// The handler stores the loaded level name at the moment the event fires. If that name
		// matches the screen from before the load, the event came before the switch.
		JwChangeScreen.EndOfScreenEvent += () => endedIn = Application.loadedLevelName;
		Application.LoadLevel("MainMenue");
		Game.Frames(1);
		// Each pair holds a JwChangeScreen call and the scene it must reach. The order matters
		// because each call starts from the scene the previous call reached.
		foreach (Tuple<Action<JwChangeScreen>, string> load in new[] {
			Tuple.Create<Action<JwChangeScreen>, string>(c => c.loadShopScreen(), "Shop"), Tuple.Create<Action<JwChangeScreen>, string>(c => c.loadCredits(), "Credits"),
			Tuple.Create<Action<JwChangeScreen>, string>(c => c.loadHelpScreen(), "Help"), Tuple.Create<Action<JwChangeScreen>, string>(c => c.loadOptionScreen(), "optionScreen"),
			Tuple.Create<Action<JwChangeScreen>, string>(c => c.loadSuperSonicVideoScreen(), "SuperSonicVideoScreen"), Tuple.Create<Action<JwChangeScreen>, string>(c => c.loadMainMenue(), "MainMenue"),
			Tuple.Create<Action<JwChangeScreen>, string>(c => c.loadLastScreenInGameProgression(), "ProgressionMap"), Tuple.Create<Action<JwChangeScreen>, string>(c => c.loadNextScreen(), "CoupleScreen") })
		{
			string from = Application.loadedLevelName;
			load.Item1(Change());
			Assert.Equal(from, endedIn);
			Assert.Equal(load.Item2, Application.loadedLevelName);
		}
		// The list ended on CoupleScreen, so going to Credits and then back checks that the screen
		// before Credits is remembered.
		Change().loadCredits();
		Change().loadLastScreenThePlayerWasIn();
		Assert.Equal("CoupleScreen", Application.loadedLevelName);
	}

	[Fact]
	public void AnUnsetLastScreenLoadsNothingAndTheAnalyticsEventsGoOut()
	{
		Game.NewRun();
		// An empty last screen is treated as unset.
		Menu("CoupleScreen", "");
		Application.LoadLevel("MainMenue");
		// The call only logs a message and stays on MainMenue.
		Assert.Contains("tried to load a screen that was not set", Game.Log(Change().loadLastScreenInGameProgression));
		Assert.Equal("MainMenue", Application.loadedLevelName);

		// The first play from the main menu logs both events with counters still at 0. The second
		// call starts from CoupleScreen, where the first one went. The shop's first-time event
		// fires only once per session.
		string play = Game.Log(Change().loadNextScreen);
		Assert.Contains("Analytics.CustomEvent: PressedPlayViaMainMenue", play);
		Assert.Contains("Analytics.CustomEvent: StartedANewWedding {weddingsDoneSinceGameStart: 0, levelReachedSinceInstall: 0}", play);
		Assert.DoesNotContain("PressedPlayViaMainMenue", Game.Log(Change().loadNextScreen));
		Assert.Contains("OpenedShopFirstTimeThisSession", Game.Log(Change().loadShopScreen));
		Assert.DoesNotContain("OpenedShopFirstTimeThisSession", Game.Log(Change().loadShopScreen));

		// Registering the screens again with CookScreen as next, and with one wedding done, makes
		// the next load from CoupleScreen log EnteredCookScreen.
		Menu("CookScreen", "");
		JwPlayerVariables.weddingsDoneSinceGameStart = 1;
		Application.LoadLevel("CoupleScreen");
		Assert.Contains("Analytics.CustomEvent: EnteredCookScreen", Game.Log(Change().loadNextScreen));
	}

	[Fact]
	public void EscapeLoadsItsSceneOrQuits()
	{
		Game.NewRun();
		Menu("CoupleScreen", "");
		// With endGameOnEscape left at its default, escape goes to the main menu.
		Game.Load("Credits", () => Game.Object("Device").AddComponent<DeviceButtons>());
		Host.PressKey(KeyCode.Escape);
		Game.Frames(1);
		Assert.Equal("MainMenue", Application.loadedLevelName);

		Game.Load("Credits", () => Game.Object("Device").AddComponent<DeviceButtons>().endGameOnEscape = true);
		Host.PressKey(KeyCode.Escape);
		// Quitting only logs Application.Quit(), and Credits stays loaded.
		Assert.Contains("Application.Quit()", Game.Log(() => Game.Frames(1)));
		Assert.Equal("Credits", Application.loadedLevelName);
	}

	[Fact]
	public void J18_TheDebugPanelShowsTheLast60OfAtMost501Messages()
	{
		Game.NewRun();
		GameObject panel = null;
		Text text = null;
		Game.Load("Any", () =>
		{
			Jw_DebugOutputPanel_Presentation presentation = Game.Object("Debug").AddComponent<Jw_DebugOutputPanel_Presentation>();
			panel = presentation.debugPanel = Game.Object("Panel");
			text = presentation.debugText = panel.AddComponent<Text>();
		});
		// The panel is hidden first, so the Menu key press is what shows it.
		panel.SetActive(false);
		Game.Log(() => { for (int i = 0; i < 600; i++) Jw_Debug.Log("line " + i); });
		Host.PressKey(KeyCode.Menu);
		Game.Frames(1);
		Assert.True(panel.activeSelf);
		Assert.StartsWith("...[There were older entries not shown here]...", text.text);
		Assert.Contains("Message 441:\nline 540", text.text);
		Assert.EndsWith("Message 500:\nline 599", text.text);
		Assert.DoesNotContain("Message 440:", text.text);
		// A count above the 501 kept messages still includes the oldest one kept, message 0.
		Assert.Contains("Message 0:\nline 99", Jw_Debug.instance.spillLog(1000));
		// Releasing the key hides the panel again, so the panel shows only while the key is held.
		Host.ReleaseKey(KeyCode.Menu);
		Game.Frames(1);
		Assert.False(panel.activeSelf);
	}
}
