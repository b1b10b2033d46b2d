/*
 * Checks rewarded videos through AdNetwork, which the tests drive. The ad agent starts only once
 * even when the screen loads twice, the buttons follow whether a video is loaded, a watched video
 * adds diamonds, and the popups open and close on cue. LoadVideoScreen builds the screen with its
 * init, logic, popup and presentation scripts and runs two frames before the checks.
 * AdNetwork.loadVideo makes a video available. The frame after it updates the buttons, and the
 * reward is paid within two frames after a play.
 */
using System.Text.RegularExpressions;
using SupersonicAds;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>J17 rewarded videos, on the ad stand-in.</summary>
public class VideoTests
{
	Button diamondButton;
	GameObject videoButton;
	Text debugText;

	void LoadVideoScreen()
	{
		Game.Load("SuperSonicVideoScreen", () =>
		{
			Game.Object("GameController", "GameController").AddComponent<JwPlayerVariables>();
			GameObject ads = Game.Object("Ads");
			ads.AddComponent<JwInitializeSupersonicAdds>();
			ads.AddComponent<VideoScript>();
			GameObject logic = Game.Object("Logic");
			logic.AddComponent<JwSuperSonicLogic>();
			logic.AddComponent<Jw_PopupWantToWatchVideo_Logic>();
			logic.AddComponent<Jw_PopupWantDiamond_Logic>();
			GameObject button = Game.Object("DiamondButton");
			diamondButton = button.AddComponent<Button>();
			Jw_ButtonDiamondForVideo_Presentation presentation = button.AddComponent<Jw_ButtonDiamondForVideo_Presentation>();
			presentation.text_WantDiamondsForVideo = Game.Object("Want").AddComponent<Text>();
			presentation.text_NoVideosAviable = Game.Object("NoVideos").AddComponent<Text>();
			videoButton = Game.Object("VideoButton");
			videoButton.AddComponent<JwSuperSonicShowVideoButtonPresentation>();
			debugText = Game.Object("DebugText").AddComponent<Text>();
			debugText.gameObject.AddComponent<JwSuperSonicDebugTextPresentation>().textfieldToWriteOn = debugText;
			debugText.gameObject.AddComponent<JwTestEventSendingLogic>();
		});
		Game.Frames(2);
	}

	static T Find<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }

	[Fact]
	public void J17_AdsStartOnceAndAWatchedVideoAddsDiamondsWhileTheButtonsFollowAvailability()
	{
		Game.NewRun();
		// The start count is compared with its value here rather than with zero.
		int starts = AdNetwork.agentStarts;
		LoadVideoScreen();
		Assert.Equal(starts + 1, AdNetwork.agentStarts);
		Assert.Contains("onRewardedVideoInitSuccessEvent", JwInitializeSupersonicAdds.eventDebugOutput);
		Assert.False(diamondButton.interactable);
		Assert.True(GameObject.Find("NoVideos").activeSelf);
		Assert.False(videoButton.activeSelf);
		// Playing with no video loaded only logs that none was available.
		Assert.Contains("no Video was aviable", Game.Log(Find<JwSuperSonicLogic>("Logic").playRewardedVideo));

		// The debug text later reports 3 diamonds for a video loaded with 3.
		AdNetwork.loadVideo(3);
		Game.Frames(1);
		Assert.True(diamondButton.interactable);
		Assert.True(videoButton.activeSelf);
		Find<Jw_PopupWantToWatchVideo_Logic>("Logic").playRewardedVideo();
		string log = Game.Log(() => Game.Frames(2));
		// The expected total is written as its parts, starting from the install's 5. The analytics
		// event is logged three times for one video.
		Assert.Equal(5 + 6 + 3 + 3, JwPlayerVariables.diamondsCurrently);
		Assert.Equal(3, Regex.Matches(log, "Analytics.CustomEvent: UserWachedVideo").Count);
		Assert.False(diamondButton.interactable);
		Assert.False(videoButton.activeSelf);

		LoadVideoScreen();
		Assert.Equal(starts + 1, AdNetwork.agentStarts);
		JwSuperSonicLogic logic = Find<JwSuperSonicLogic>("Logic");
		// The logic object is turned off and on again before the next video is loaded.
		logic.gameObject.SetActive(false);
		logic.gameObject.SetActive(true);
		AdNetwork.loadVideo(0);
		Game.Frames(1);
		logic.playRewardedVideo();
		Game.Frames(2);
		// The second total starts from the first one, 17.
		Assert.Equal(17 + 2 + 2 + 2, JwPlayerVariables.diamondsCurrently);

		// The application pause is passed on to the agent in both directions.
		Host.SendApplicationPause(true);
		Assert.True(AdNetwork.agentPaused);
		Host.SendApplicationPause(false);
		Assert.False(AdNetwork.agentPaused);
	}

	[Fact]
	public void TheDebugTextWritesTheEventsAndTheSubscribers()
	{
		Game.NewRun();
		LoadVideoScreen();
		// Events from before this scene existed are marked as such, and the no-video state is
		// written without an event.
		Assert.Contains("[Initialisation may have happened before this scene:]", debugText.text);
		Assert.Contains("[this is no Event] -> No Videos available", debugText.text);
		Find<JwTestEventSendingLogic>("DebugText").sendTestEvent();
		// The test event is written as a new last line.
		Assert.EndsWith("MiteniaTestEvent\n", debugText.text);
		AdNetwork.loadVideo(3);
		Game.Frames(1);
		Find<Jw_PopupWantDiamond_Logic>("Logic").playRewardedVideo();
		Game.Frames(2);
		// The start and end events appear in order, followed by the reward of the placement.
		Assert.Contains("VideoStartEvent\nVideoEndEvent\n -> The placement DefaultRewardedVideo brought 3 Diamonds.", debugText.text);
		Find<JwSuperSonicDebugTextPresentation>("DebugText").fetchInfosAboutListenersListeningToEvents();
		// The listener report names each event together with its subscribers, here the
		// presentation's own VideoEndEvent handler.
		Assert.Matches("onVideoEndEvent: .*JwSuperSonicDebugTextPresentation.VideoEndEvent", debugText.text);
	}

	[Fact]
	public void TheVideoPopupShowsOnAMapLevelWithAVideoOpportunityAfterItsDelayUntilClosed()
	{
		// With level 4 finished, playing level 4 has no video opportunity and level 5 has one. In
		// both runs the popup stays hidden for 14 frames, and only on level 5 does it show within
		// two more.
		foreach (int level in new[] { 4, 5 })
		{
			Game.Wedding(4, level);
			Application.LoadLevel("ProgressionMap");
			Jw_PopupWantToWatchVideo_Presentation popup = Game.Object("VideoPopup").AddComponent<Jw_PopupWantToWatchVideo_Presentation>();
			popup.popupWindow = Game.Object("VideoPopupWindow");
			Game.Frames(14);
			Assert.False(popup.popupWindow.activeSelf);
			Game.Frames(2);
			Assert.Equal(level == 5, popup.popupWindow.activeSelf);
		}
		// After the loop the level 5 map is loaded, so Find returns the popup that is showing.
		Jw_PopupWantToWatchVideo_Presentation shown = Find<Jw_PopupWantToWatchVideo_Presentation>("VideoPopup");
		shown.closeByUser();
		// Closing takes effect within three frames.
		Game.Frames(3);
		Assert.False(shown.popupWindow.activeSelf);
	}

	[Fact]
	public void TheWantDiamondsPopupShowsWhenDiamondsAreShortAndClosesWhenTheVideoEnds()
	{
		Game.Wedding(8, 9);
		JwPlayerVariables.diamondsCurrently = 0;
		Application.LoadLevel("CookScreen");
		Jw_PopupWantDiamonds_Presentation popup = Game.Object("DiamondPopup").AddComponent<Jw_PopupWantDiamonds_Presentation>();
		popup.popupWindow = Game.Object("DiamondPopupWindow");
		Jw_PopupWantDiamond_Logic logic = popup.gameObject.AddComponent<Jw_PopupWantDiamond_Logic>();
		Game.Frames(2);
		// With zero diamonds, choosing the first list item leaves the popup hidden.
		WeddingScenes.Tagged<Button>("ListButton")[0].onClick.Invoke();
		popup.ShowPopupIfSensible();
		Assert.False(popup.popupWindow.activeSelf);
		// Choosing the sixth item makes ShowPopupIfSensible open the popup.
		WeddingScenes.Tagged<Button>("ListButton")[5].onClick.Invoke();
		popup.ShowPopupIfSensible();
		Assert.True(popup.popupWindow.activeSelf);

		// The popup object is turned off and on before the video. The end of the video then closes
		// the window, and the diamonds end at 2.
		popup.gameObject.SetActive(false);
		popup.gameObject.SetActive(true);
		AdNetwork.loadVideo(1);
		Game.Frames(1);
		logic.playRewardedVideo();
		Game.Frames(2);
		Assert.False(popup.popupWindow.activeSelf);
		Assert.Equal(2, JwPlayerVariables.diamondsCurrently);
	}
}
