/*
 * Starts the rewarded-video agent only once per application run and forwards pause and resume to
 * it. A static flag makes components in later scenes skip the start. While enabled, the component
 * appends a line to the static eventDebugOutput on video-initialisation success or failure.
 * JwSuperSonicDebugTextPresentation reads that text in its Start, so it can show what happened
 * before its own scene loaded.
 */
using UnityEngine;

public class JwInitializeSupersonicAdds : MonoBehaviour {
	#region on	
	
	void OnEnable(){			
		SupersonicEvents.onRewardedVideoInitSuccessEvent += RewardedVideoInitSuccessEvent;
		SupersonicEvents.onRewardedVideoInitFailEvent += RewardedVideoInitFailEvent;
	}
	
	void OnDisable()
	{
		SupersonicEvents.onRewardedVideoInitSuccessEvent -= RewardedVideoInitSuccessEvent;
		SupersonicEvents.onRewardedVideoInitFailEvent -= RewardedVideoInitFailEvent;
	}
	#endregion
	
	#region video rewarded callbacks	
	void RewardedVideoInitSuccessEvent()
	{
		eventDebugOutput += "\nEvent: SupersonicEvents.onRewardedVideoInitSuccessEvent Yey :-)\n\n";
		Jw_Debug.Log("Event: SupersonicEvents.onRewardedVideoInitSuccessEvent Yey :-)");
	}
	
	void RewardedVideoInitFailEvent(SupersonicError error)
	{
		eventDebugOutput += "\nEvent: SupersonicEvents.onRewardedVideoInitFailEvent Hmmm. :-|\n\n";
		Jw_Debug.Log("Event: SupersonicEvents.onRewardedVideoInitFailEvent Hmmm. :-|");
	}
	#endregion

	
	// Use this for initialization
	void Start () {
		// The static flag outlives scene loads, so start and initRewardedVideo run once per run;
		// it is set only after both calls have returned.
		if (superSonicAgent_isAlreadyRunning)
			return;
		
		Supersonic.Agent.start();
		Supersonic.Agent.initRewardedVideo(appKey, uniqueUserId());
		
		superSonicAgent_isAlreadyRunning = true;
	}
	
	#region  pause
	void OnApplicationPause (bool isPaused) {
		if (isPaused){
			Supersonic.Agent.onPause();
		} else {
			Supersonic.Agent.onResume();	
		}
	}
	#endregion
	
	private string uniqueUserId()	
	{
		// The device identifier serves as the user id passed to initRewardedVideo.
		return SystemInfo.deviceUniqueIdentifier;
	}
	
	private static bool superSonicAgent_isAlreadyRunning = false;
	
	public static string eventDebugOutput;
	
	private static string appKey = "YOUR_SUPERSONIC_APP_KEY";	

}
