using System;
using UnityEngine;



/// <summary>
/// Grants diamonds for watched rewarded videos. Instance handlers follow each instance's life;
/// static handlers are added once per app run.
/// </summary>
public class JwSuperSonicLogic : MonoBehaviour {
	// the problem: each time we switch screens, new instances of this class appear. This way the function is added more than once.
	private static bool staticEventListenersHaveBeenAdded = false;

	void OnEnable(){		
		// The handlers are added on each enable and removed in OnDisable, so a re-enabled
		// instance grants diamonds again.
		enableEvents();
	}
	void OnDisable(){
		disableEvents();
	}
	
	protected void enableEvents() {
		Jw_Debug.Log(this.GetType().Name + ".enableEvents() has been called. Will add something to onRewardedVideoAdRewardedEvent.  \n(Time since Startup: " 
					 + Time.realtimeSinceStartup + "s");
		
		SupersonicEvents.onRewardedVideoAdOpenedEvent += RewardedVideoAdOpenedEvent;
		SupersonicEvents.onVideoStartEvent += VideoStartEvent;
		
		SupersonicEvents.onRewardedVideoAdRewardedEvent += RewardedVideoAdRewardedEvent;
		SupersonicEvents.onVideoEndEvent += VideoEndEvent;
		
		
		// The static flag keeps the static handlers from being added again by each new instance
		// after a scene change.
		if (! staticEventListenersHaveBeenAdded ) {
			SupersonicEvents.onRewardedVideoAdRewardedEvent += RewardedVideoAdRewardedEvent_static;
			SupersonicEvents.onVideoEndEvent += VideoEndEvent_static;
			staticEventListenersHaveBeenAdded = true;
		}
		
	}

	/// <summary>
	/// The static handlers stay subscribed for the rest of the app run.
	/// </summary>
	protected void disableEvents() {
		
		Jw_Debug.Log(this.GetType().Name + ".disableEvents() has been called.  \n(Time since Startup: " 
					 + Time.realtimeSinceStartup + "s");
		
		SupersonicEvents.onRewardedVideoAdRewardedEvent -= RewardedVideoAdRewardedEvent;
		SupersonicEvents.onVideoEndEvent -= VideoEndEvent;
		SupersonicEvents.onRewardedVideoAdOpenedEvent -= RewardedVideoAdOpenedEvent;
		SupersonicEvents.onVideoStartEvent -= VideoStartEvent;
		
		// NO static functions will be removed!
		// in the game, it not neccessary to remove the static functions!
	}
	
	public void RewardedVideoAdRewardedEvent(SupersonicPlacement placement) {
		Jw_Debug.Log(this.GetType().Name + ".RewardedVideoAdRewardedEvent(): Ok, this event has happened, the player should get some reward now :-)  \n(Time since Startup: " 
		             + Time.realtimeSinceStartup + "s");
		
		// see http://www.supersonicads.com/mobile/api-documentation/rewarded-video-application-events
		// "How do I handle an event OnRewardedVideoAdRewarded?"
		
		// "Normally in this event we would just give the user a reward based on the placement's reward amount and reward type.
		// However, if our server is not available we will not know how much to reward the user.
		// So if in this event we try to reward the user to the amount 0 (placement.getRewardAmount() == 0) 
		// we consider it a fail check when we will get the correct reward amount."
		
		var rewardAmount = UnityEngine.Mathf.Max(2, placement.getRewardAmount()*2 );
		
		JwPlayerVariables.diamondsCurrently += rewardAmount;
		Jw_UnityAnalytics_Service.instance.UserWachedAVideo();

	}
	
	public static void RewardedVideoAdRewardedEvent_static(SupersonicPlacement placement) {
		Jw_Debug.Log("JwSuperSonicLogic.RewardedVideoAdRewardedEvent_static(): Ok, this event has happened, but in a static context!  \n(Time since Startup: " 
		             + Time.realtimeSinceStartup + "s");
	}
	
	
	public void playRewardedVideo () {
		
		// Showing is only tried when the agent reports a video ready; otherwise only an error is
		// logged.
		if (Supersonic.Agent.isRewardedVideoAvailable ()) {
			Jw_Debug.Log(this.GetType().Name + ".playRewardedVideo(): A SuperSonicVideo is available, I will show it. \n(Time since Startup: " + Time.realtimeSinceStartup + "s");
			
			Supersonic.Agent.showRewardedVideo();
		}
		else {
			Jw_Debug.LogError(this.GetType().Name + ".playRewardedVideo(): Tried to start a SuperSonicVideo but no Video was aviable! \n(Time since Startup: " + Time.realtimeSinceStartup + "s");
		}
	}
	
	private void VideoStartEvent() {
		var debugText = String.Empty;
		debugText += this.GetType().Name + ".VideoStartEvent(): this function was called. \n";
		debugText += "Proves that " + this.GetType().Name + " does recieve Events!";
		Jw_Debug.Log(debugText);
	}
	
	private void RewardedVideoAdOpenedEvent() {
		var debugText = String.Empty;
		debugText += this.GetType().Name + ".RewardedVideoAdOpenedEvent(): this function was called. \n";
		debugText += "Proves that " + this.GetType().Name + " does recieve Events!";
		Jw_Debug.Log(debugText);
	}
	
	private void VideoEndEvent() {
		var debugText = String.Empty;
		debugText += this.GetType().Name + ".VideoEndEvent(): this function was called. \n";
		debugText += "Proves that " + this.GetType().Name + " does recieve Events.";
		Jw_Debug.Log(debugText);
	}
	
	public static void VideoEndEvent_static() {
		var debugText = String.Empty;
		debugText += "JwSuperSonicLogic.videoEndEvent_static(): this function was called. \n";
		debugText += "Proves that JwSuperSonicLogic does (still) recieve Events, at least in a static context.";
		debugText += " \n(Time since Startup: " + Time.realtimeSinceStartup + "s";
		Jw_Debug.Log(debugText);
	}

}
