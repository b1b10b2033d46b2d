/*
 * Connects this component to the Supersonic rewarded-video events and starts rewarded videos on
 * request. While it is enabled, it handles four events: three only write log messages, and the
 * rewarded event credits diamonds to the player and reports the view to the analytics service.
 * playRewardedVideo shows a video only when the agent reports one available; otherwise it logs an
 * error.
 */
using UnityEngine;

public class Jw_PopupWantToWatchVideo_Logic : MonoBehaviour
{
	
	private void OnEnable()
	{
		Jw_Debug.Log(this.GetType().Name + ".OnEnable(): Executing OnEnable(){enableEvents();}. In the following Debug.Log-Message, the Events of JwSuperSonicLogic should be enabled.");
		// Handlers are added on each enable and removed on each disable, so they are never added twice.
		enableEvents();
	}

	private void OnDisable()
	{
		disableEvents();
	}
		
	/// <summary>
	/// Subscribes four handlers to the static SupersonicEvents. Because the events are static, they
	/// keep a reference to this instance until the handlers are removed.
	/// </summary>
	protected void enableEvents()
	{
		Jw_Debug.Log(this.GetType().Name + ".enableEvents() has been called. Will add something to onRewardedVideoAdRewardedEvent.  \n(Time since Startup: " + Time.realtimeSinceStartup + "s");
		SupersonicEvents.onRewardedVideoAdOpenedEvent += RewardedVideoAdOpenedEvent;
		SupersonicEvents.onVideoStartEvent += VideoStartEvent; 
		SupersonicEvents.onRewardedVideoAdRewardedEvent += RewardedVideoAdRewardedEvent;
		SupersonicEvents.onVideoEndEvent += VideoEndEvent;
	}
		
	/// <summary>
	/// Removes the same four handlers that enableEvents adds. Both methods must list the same
	/// pairs, or a handler stays subscribed after disable.
	/// </summary>
	protected void disableEvents()
	{
		Jw_Debug.Log(this.GetType().Name + ".disableEvents() has been called.  \n(Time since Startup: " + Time.realtimeSinceStartup + "s");
		SupersonicEvents.onRewardedVideoAdOpenedEvent -= RewardedVideoAdOpenedEvent;
		SupersonicEvents.onVideoStartEvent -= VideoStartEvent;
		SupersonicEvents.onRewardedVideoAdRewardedEvent -= RewardedVideoAdRewardedEvent;
		SupersonicEvents.onVideoEndEvent -= VideoEndEvent;
	}
		
	public void RewardedVideoAdRewardedEvent(SupersonicPlacement placement)
	{
		// The reward is never below 2: a placement amount of 0 or 1 gives 2, while 5 gives 5. The
		// amount is added to the current diamond count each time the event fires.
		int rewardAmount = Mathf.Max (2, placement.getRewardAmount());	
		Jw_Debug.Log(this.GetType().Name + ".RewardedVideoAdRewardedEvent(): Ok, this event has happened, the player should get " + rewardAmount + "diamands now :-)  \n(Time since Startup: " + Time.realtimeSinceStartup + "s");
		JwPlayerVariables.diamondsCurrently += rewardAmount;
		Jw_UnityAnalytics_Service.instance.UserWachedAVideo();
	}
	
	/// <summary>
	/// Static variant that only writes a log message and grants no reward.
	/// </summary>
	public static void RewardedVideoAdRewardedEvent_static(SupersonicPlacement placement)
	{
		Jw_Debug.Log("JwSuperSonicLogic.RewardedVideoAdRewardedEvent_static(): Ok, this event has happened, but in a static context!  \n(Time since Startup: " + Time.realtimeSinceStartup + "s") ;
	}
	
	
	public void playRewardedVideo()
	{
		if (Supersonic.Agent.isRewardedVideoAvailable())
		{
			Jw_Debug.Log(this.GetType().Name + ".playRewardedVideo(): A SuperSonicVideo is available, I will show it. \n(Time since Startup: " + Time.realtimeSinceStartup + "s");
			Supersonic.Agent.showRewardedVideo();
		}
		else
		{
			Jw_Debug.LogError(this.GetType().Name + ".playRewardedVideo(): Tried to start a SuperSonicVideo but no Video was aviable! \n(Time since Startup: " + Time.realtimeSinceStartup + "s");
		}
	}
	
	/// <summary>
	/// These three handlers only log, which confirms that the subscription reaches this instance.
	/// </summary>
	private void VideoStartEvent()
	{
		string msg = string.Empty;
		msg += this.GetType ().Name + ".VideoStartEvent(): this function was called. \n";
		msg += "Proves that " + this.GetType().Name + " does recieve Events!";
		Jw_Debug.Log(msg);
	}
	
	private void RewardedVideoAdOpenedEvent()
	{
		string msg = string.Empty;
		msg += this.GetType ().Name + ".RewardedVideoAdOpenedEvent(): this function was called. \n";
		msg += "Proves that " + this.GetType().Name + " does recieve Events!";
		Jw_Debug.Log(msg);
	}
	
	private void VideoEndEvent()
	{
		string msg = string.Empty;
		msg += this.GetType ().Name + ".VideoEndEvent(): this function was called. \n";
		msg += "Proves that " + this.GetType().Name + " does recieve Events.";
		Jw_Debug.Log(msg);
	}
	
	
}
