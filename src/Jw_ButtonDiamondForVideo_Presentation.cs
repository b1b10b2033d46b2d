/*
 * Keeps a watch-video-for-diamonds button in step with rewarded-video availability. When a video
 * can be played, the button is interactable and shows one text; otherwise it is disabled and shows
 * the other text. It checks once at Start and again each time the Supersonic availability event
 * fires while the component is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class Jw_ButtonDiamondForVideo_Presentation : MonoBehaviour 
{	
    public Text text_WantDiamondsForVideo;
    public Text text_NoVideosAviable;

    protected Button thisButton;

    private void OnEnable()
    {
        SupersonicEvents.onVideoAvailabilityChangedEvent += VideoAvailabilityChangedEvent;
    }

    private void OnDisable()
    {
        SupersonicEvents.onVideoAvailabilityChangedEvent -= VideoAvailabilityChangedEvent;
    }

	void Start () 
    {
        thisButton = gameObject.GetComponent<Button>();  
        setButtonState(Supersonic.Agent.isRewardedVideoAvailable());	
	}
	
    /// <summary>
    /// The event's argument is ignored and the agent is asked directly.
    /// </summary>
    private void VideoAvailabilityChangedEvent(bool videoAvailable)
    {
        setButtonState(Supersonic.Agent.isRewardedVideoAvailable());
    }

    private void setButtonState(bool videosAreAvailable)
    {
        thisButton.interactable = videosAreAvailable;
        text_WantDiamondsForVideo.gameObject.SetActive(videosAreAvailable);
        text_NoVideosAviable.gameObject.SetActive(!videosAreAvailable);
    }
}
