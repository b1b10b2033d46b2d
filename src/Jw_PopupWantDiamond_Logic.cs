/*
 * Handles rewarded videos for the want-diamond popup. While enabled, it listens to four Supersonic
 * events and starts a video on request. When the ad network reports a reward, it adds diamonds to
 * the player and records an analytics event. OnEnable and OnDisable pair the subscriptions, so
 * handlers are detached whenever the component is disabled.
 */
using UnityEngine;

public class Jw_PopupWantDiamond_Logic : MonoBehaviour
{
    private void OnEnable()
    {
        Jw_Debug.Log(GetType().Name + ".OnEnable(): Executing OnEnable(){enableEvents();}. In the following Debug.Log-Message, the Events of JwSuperSonicLogic should be enabled.");
        enableEvents();
    }

    private void OnDisable()
    {
        disableEvents();
    }
    
    //Events
    protected void enableEvents()
    {
        Jw_Debug.Log(GetType().Name + ".enableEvents() has been called. Will add something to onRewardedVideoAdRewardedEvent.  \n(Time since Startup: " + Time.realtimeSinceStartup + "s");
        // Each += here has a matching -= in disableEvents; adding a subscription in one place
        // without the other would leave a handler attached after the popup closes.
        SupersonicEvents.onRewardedVideoAdOpenedEvent += RewardedVideoAdOpenedEvent;
        SupersonicEvents.onVideoStartEvent += VideoStartEvent;
        SupersonicEvents.onRewardedVideoAdRewardedEvent += RewardedVideoAdRewardedEvent;
        SupersonicEvents.onVideoEndEvent += VideoEndEvent;
    }
    
    protected void disableEvents()
    {       
        Jw_Debug.Log(GetType().Name + ".disableEvents() has been called.  \n(Time since Startup: " + Time.realtimeSinceStartup + "s");
        SupersonicEvents.onRewardedVideoAdOpenedEvent -= RewardedVideoAdOpenedEvent;
        SupersonicEvents.onVideoStartEvent -= VideoStartEvent;
        SupersonicEvents.onRewardedVideoAdRewardedEvent -= RewardedVideoAdRewardedEvent;
        SupersonicEvents.onVideoEndEvent -= VideoEndEvent;
    }

    public void RewardedVideoAdRewardedEvent(SupersonicPlacement placement)
    {
        // The reward is never less than 2 diamonds: a placement reporting 0 or 1 still pays 2,
        // while one reporting 5 pays 5.
        int rewardAmount = Mathf.Max (2, placement.getRewardAmount ()); 
        Jw_Debug.Log(GetType().Name + ".RewardedVideoAdRewardedEvent(): Ok, this event has happened, the player should get " + rewardAmount + "diamands now :-)  \n(Time since Startup: " + Time.realtimeSinceStartup + "s");
        // The player is credited before analytics is notified, so the diamonds are granted even if
        // the analytics call throws.
        JwPlayerVariables.diamondsCurrently += rewardAmount;
        Jw_UnityAnalytics_Service.instance.UserWachedAVideo();
    }

    /// <summary>
    /// Only logs; enableEvents does not subscribe it.
    /// </summary>
    public static void RewardedVideoAdRewardedEvent_static(SupersonicPlacement placement)
    {
        Jw_Debug.Log("JwSuperSonicLogic.RewardedVideoAdRewardedEvent_static(): Ok, this event has happened, but in a static context!  \n(Time since Startup: " + Time.realtimeSinceStartup + "s");        
    }

    public void playRewardedVideo()
    {                
        // Availability is checked first so that showRewardedVideo is called only when the agent
        // reports a video; otherwise it logs an error and does nothing else.
        if (Supersonic.Agent.isRewardedVideoAvailable())
        {
            Jw_Debug.Log(GetType().Name + ".playRewardedVideo(): A SuperSonicVideo is available, I will show it. \n(Time since Startup: " + Time.realtimeSinceStartup + "s");
            Supersonic.Agent.showRewardedVideo();
        }
        else
        {
            Jw_Debug.LogError(GetType().Name + ".playRewardedVideo(): Tried to start a SuperSonicVideo but no Video was aviable! \n(Time since Startup: " + Time.realtimeSinceStartup + "s");
        }        
    }


    // Event Listeners which are only for debugging
    private void VideoStartEvent()
    {
        // Only logs that the event arrived and does not touch game state, like the other two
        // handlers below.
        string debugMessage = string.Empty;
        debugMessage += GetType().Name + ".VideoStartEvent(): this function was called. \n";
        debugMessage += "Proves that " + GetType().Name + " does recieve Events!";
        Jw_Debug.Log(debugMessage);
    }

    private void RewardedVideoAdOpenedEvent()
    {
        string debugMessage = string.Empty;
        debugMessage += GetType().Name + ".RewardedVideoAdOpenedEvent(): this function was called. \n";
        debugMessage += "Proves that " + GetType().Name + " does recieve Events!";
        Jw_Debug.Log(debugMessage);
    }

    private void VideoEndEvent()
    {
        string debugMessage = string.Empty;
        debugMessage += GetType().Name + ".VideoEndEvent(): this function was called. \n";
        debugMessage += "Proves that " + GetType().Name + " does recieve Events.";
        Jw_Debug.Log(debugMessage);
    }
}
