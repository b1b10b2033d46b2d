using UnityEngine;

/// <summary>
/// Listens to the Supersonic rewarded-video events while enabled; every handler except the
/// init-failure log is empty, so no reward is granted here.
/// </summary>
public class VideoScript : MonoBehaviour 
{

	/// <summary>
	/// Subscribing in OnEnable and removing the same handlers in OnDisable keeps the static events
	/// from holding a disabled or destroyed component.
	/// </summary>
	void OnEnable()
	{
		//Video Events - add the events of the
		SupersonicEvents.onRewardedVideoInitSuccessEvent += RewardedVideoInitSuccessEvent;
		SupersonicEvents.onRewardedVideoInitFailEvent += RewardedVideoInitFailEvent;
		SupersonicEvents.onRewardedVideoAdOpenedEvent += RewardedVideoAdOpenedEvent;
		SupersonicEvents.onRewardedVideoAdRewardedEvent += RewardedVideoAdRewardedEvent;
		SupersonicEvents.onRewardedVideoAdClosedEvent += RewardedVideoAdClosedEvent;
		SupersonicEvents.onVideoAvailabilityChangedEvent += VideoAvailabilityChangedEvent;
		SupersonicEvents.onVideoStartEvent += VideoStartEvent;
		SupersonicEvents.onVideoEndEvent += VideoEndEvent;
	}
	/// <summary>
	/// Each handler must be removed exactly as added, or the static event keeps calling into this
	/// object after it is gone.
	/// </summary>
	void OnDisable()
	{
		// remove the events
		SupersonicEvents.onRewardedVideoInitSuccessEvent -= RewardedVideoInitSuccessEvent;
		SupersonicEvents.onRewardedVideoInitFailEvent -= RewardedVideoInitFailEvent;
		SupersonicEvents.onRewardedVideoAdOpenedEvent -= RewardedVideoAdOpenedEvent;
		SupersonicEvents.onRewardedVideoAdRewardedEvent -= RewardedVideoAdRewardedEvent;
		SupersonicEvents.onRewardedVideoAdClosedEvent -= RewardedVideoAdClosedEvent;
		SupersonicEvents.onVideoAvailabilityChangedEvent -= VideoAvailabilityChangedEvent;
		SupersonicEvents.onVideoStartEvent -= VideoStartEvent;
		SupersonicEvents.onVideoEndEvent -= VideoEndEvent;
	}

	/************* RewardedVideo AdInfo Delegates *************/
	
	//REWARDED VIDEO START
	void RewardedVideoInitSuccessEvent()
	{
	}
	
	//REWARDED VIDEO ERROR - SupersonicError Object
	//Inside object we can find ErrorCode (int) and ErrorDescription (string)
	void RewardedVideoInitFailEvent(SupersonicError error)
	{
		// Only a fixed text is logged; the error code and description carried by the error object
		// are not written out.
		Debug.Log("Init rewarded video error ");
	}
	
	//REWARDED VIDEO OPEN
	void RewardedVideoAdOpenedEvent()
	{
	}
	
	//REWARDED VIDEO CLOSED 
	void RewardedVideoAdClosedEvent()
	{
	}
	
	//VIDEO AVAILABLE 
	void VideoAvailabilityChangedEvent(bool available)
	{
	}
	
	//VIDEO START PLAYING 
	void VideoStartEvent()
	{
	}
	
	//VIDEO END PLAYING 
	void VideoEndEvent()
	{
	}
	
	//USER EARNED A REWARD
	//SupersonicRewardedVideoPlacement object goes with data: Name, Amount 
	void RewardedVideoAdRewardedEvent(SupersonicPlacement placement)
	{
	}
}
