/*
 * Keeps a growing debug log of rewarded-video events in the static debugText and copies it into a
 * UI Text after each addition. On Start it appends the init messages collected by
 * JwInitializeSupersonicAdds and the current video availability. While enabled, handlers for
 * availability changes, rewards, init failure, video start and end, and
 * JwTestEventSendingLogic.MiteniaTestEvent each append a line.
 */
using UnityEngine;
using UnityEngine.UI;

public class JwSuperSonicDebugTextPresentation : MonoBehaviour {
	
	/// <summary>
	/// Static, so the log keeps growing across instances and scene loads; each Start appends to it
	/// rather than clearing it.
	/// </summary>
	private static string debugText = "Supersonic-Video-Debug:\n";
	
	public Text textfieldToWriteOn;
	
	void OnEnable(){			
		addEventListeners();
	}
	
	void OnDisable()
	{
		removeEventListeners();
	}
	
	// Use this for initialization
	void Start () 
	{
		debugText += "[Initialisation may have happened before this scene:]\n";
		debugText += JwInitializeSupersonicAdds.eventDebugOutput;
		
		// This is a direct query rather than an event callback, which the log line marks as "no
		// Event".
		if (Supersonic.Agent.isRewardedVideoAvailable()) {
			debugText += " [this is no Event:] -> Video(s) are available :-) \n";
		}
		else {
			debugText += " [this is no Event] -> No Videos available :-( \n";
		}
		
		updateText();
	}
	
	public void fetchInfosAboutListenersListeningToEvents() {
		// Appends a report on the current event subscribers, fetched on demand, e.g. from a
		// button.
		debugText += SupersonicEvents.getDebugTextAboutEventSubscribers();
		updateText();
	}
	
	#region  events
	private void addEventListeners() 
	{
		SupersonicEvents.onVideoAvailabilityChangedEvent += VideoAvailabilityChangedEvent;
		SupersonicEvents.onRewardedVideoAdRewardedEvent += RewardedVideoAdRewardedEvent;
		SupersonicEvents.onRewardedVideoInitFailEvent += RewardedVideoInitFailEvent;
		SupersonicEvents.onVideoStartEvent += VideoStartEvent;
		SupersonicEvents.onVideoEndEvent += VideoEndEvent;
		
		JwTestEventSendingLogic.MiteniaTestEvent += MiteniaTestEventFunction;
	}
	
	private void removeEventListeners() 
	{
		SupersonicEvents.onVideoAvailabilityChangedEvent -= VideoAvailabilityChangedEvent;
		SupersonicEvents.onRewardedVideoAdRewardedEvent -= RewardedVideoAdRewardedEvent;
		SupersonicEvents.onRewardedVideoInitFailEvent -= RewardedVideoInitFailEvent;
		SupersonicEvents.onVideoStartEvent -= VideoStartEvent;
		SupersonicEvents.onVideoEndEvent -= VideoEndEvent;
		
		JwTestEventSendingLogic.MiteniaTestEvent -= MiteniaTestEventFunction;
	}
	
	private void updateText() {
		// Replaces the whole Text content each time; textfieldToWriteOn must be assigned in the
		// inspector.
		textfieldToWriteOn.text = debugText;
	}
	
	void VideoAvailabilityChangedEvent (bool available)
	{
		if (available) {
			debugText += " -> Video(s) are available :-) \n";
		}
		else {
			debugText += " -> No Videos available :-( \n";
		}
		
		updateText();
	}
	
	void RewardedVideoAdRewardedEvent (SupersonicPlacement placement)
	{
		// The line lists the placement's name, reward amount and reward name.
		debugText += " -> The placement " + placement.getPlacementName() + " brought " + 
			placement.getRewardAmount() + " " + placement.getRewardName() + ".\n";
		
		updateText();
	}
	
	void RewardedVideoInitFailEvent(SupersonicError error)
	{
		debugText += error + "\n";
		
		updateText();
	}
	
	void VideoStartEvent()
	{
		debugText += "VideoStartEvent\n";
		
		updateText();
	}
	
	void VideoEndEvent()
	{
		debugText += "VideoEndEvent\n";
		updateText();
	}
	
	void MiteniaTestEventFunction() {
		debugText += "MiteniaTestEvent\n";	
		updateText();
	}
	#endregion
}
