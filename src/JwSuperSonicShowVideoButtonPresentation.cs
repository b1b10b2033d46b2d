using UnityEngine;

/// <summary>
/// Shows the button only while a rewarded video is available.
/// </summary>
public class JwSuperSonicShowVideoButtonPresentation : MonoBehaviour {
	void OnEnable(){			
	}
	
	void OnDestroy()
	{
		SupersonicEvents.onVideoAvailabilityChangedEvent -= VideoAvailabilityChangedEvent;
	}
	
	// Use this for initialization
	void Start () {
		SupersonicEvents.onVideoAvailabilityChangedEvent += VideoAvailabilityChangedEvent;
		
		// The availability handler stays while the object is deactivated, so the button comes back
		// when a video loads; it is removed only in OnDestroy.
		gameObject.SetActive (Supersonic.Agent.isRewardedVideoAvailable ());
		
	}
	
	void VideoAvailabilityChangedEvent(bool videoAvailable) {
		
		// no matter what the event is telling: We'll check for ourselves:
		gameObject.SetActive (Supersonic.Agent.isRewardedVideoAvailable ());
		
		Jw_Debug.Log(GetType().Name + ".VideoAvaoailityChangedEvent(): videoAvailable changed to " + Supersonic.Agent.isRewardedVideoAvailable());
	}
}
