using UnityEngine;

/// <summary>
/// Shows the button only while a rewarded video is available.
/// </summary>
public class JwSuperSonicShowVideoButtonPresentation : MonoBehaviour {
	void OnEnable(){			
	}
	
	void OnDisable()
	{
		SupersonicEvents.onVideoAvailabilityChangedEvent -= VideoAvailabilityChangedEvent;
	}
	
	// Use this for initialization
	void Start () {
		SupersonicEvents.onVideoAvailabilityChangedEvent += VideoAvailabilityChangedEvent;
		
		// Deactivating the object runs OnDisable, which removes the availability handler.
		gameObject.SetActive (Supersonic.Agent.isRewardedVideoAvailable ());
		
	}
	
	void VideoAvailabilityChangedEvent(bool videoAvailable) {
		
		// no matter what the event is telling: We'll check for ourselves:
		gameObject.SetActive (Supersonic.Agent.isRewardedVideoAvailable ());
		
		Jw_Debug.Log(GetType().Name + ".VideoAvaoailityChangedEvent(): videoAvailable changed to " + Supersonic.Agent.isRewardedVideoAvailable());
	}
}
