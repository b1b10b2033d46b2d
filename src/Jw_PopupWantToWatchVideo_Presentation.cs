using UnityEngine;

public class Jw_PopupWantToWatchVideo_Presentation : Jw_Popup_Presentation 
{
	[SerializeField]
	protected float timeToWaitTillPopup = 1.5f; //the first popup window is a major annoyance (user might have just entered the scene) - this lets us give the user some time that he wants not to be disturbed
	
	protected bool popupHasBeenClosedOnceByUser = false;
	
	private void Start()
	{
		popupWindow.SetActive(false);
	}
	
	private void OnEnable()
	{
		SupersonicEvents.onVideoEndEvent += VideoEndEvent;
		SupersonicEvents.onRewardedVideoAdRewardedEvent += RewardedVideoAdRewardedEvent;
	}
	
	private void OnDisable()
	{
		SupersonicEvents.onVideoEndEvent -= VideoEndEvent;
		SupersonicEvents.onRewardedVideoAdRewardedEvent -= RewardedVideoAdRewardedEvent;
	}
	
	private void Update()
	{
		//Next line: this makes sure the popup window gets opened only if the conditions for opening are given right now - it also automatically closes the window as soon as non of the conditions are given any longer.
		ShowPopupIfSensible();
	}
	
	public void ShowPopupIfSensible()
	{
		popupWindow.SetActive(shouldPopupBeShown());
	}
	
	private bool shouldPopupBeShown()//reason for this: At the time of Start() is not too early but too late, e.g.: Video Event occurs more than once if you enter LevelScene two times!
	{
		int levelNumber = JwPlayerVariables.levelCurrentlyPlayed;
		
		// Time.timeSinceLevelLoad restarts with each scene load, so the delay applies again every
		// time the level is entered.
		if (Time.timeSinceLevelLoad < timeToWaitTillPopup) //in seconds, time since the level has been loaded
		{
			return false;
		}
		
		if (!JwGameData.VideoOpportunityByLevelNumber(levelNumber))
		{
			return false;
		}
		
		// After one close by the user, the popup stays hidden for the rest of this component's
		// life.
		if (popupHasBeenClosedOnceByUser)
		{
			return false;
		}
		
		return true;
	}
	
	public void closeByUser()
	{
		popupWindow.SetActive(false);
		popupHasBeenClosedOnceByUser = true;
	}	
	
	/// <summary>
	/// Update reapplies shouldPopupBeShown every frame, so this hide holds only while that check
	/// returns false.
	/// </summary>
	private void VideoEndEvent()
	{
		popupWindow.SetActive(false);
	}
	
	public void RewardedVideoAdRewardedEvent(SupersonicPlacement placement)
	{
		popupWindow.SetActive(false);
	}
	
}
