/*
 * A lazily created singleton that sends a custom Unity Analytics event each time a user finishes a
 * rewarded video. Each event carries how many such events this instance has already sent.
 */
using UnityEngine.Analytics;
using System.Collections.Generic;

/// <summary>
/// For additional information, read
/// https://unityanalytics.com/custom/
/// </summary>
public class Jw_UnityAnalytics_Service
{
    //SINLGLETON
    private static Jw_UnityAnalytics_Service _instance;

    private Jw_UnityAnalytics_Service()
    {

    }

    public static Jw_UnityAnalytics_Service instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new Jw_UnityAnalytics_Service();
            }

            return _instance;
        }
    }

    //SINLGLETON


    private int numberOfTimes_VideoCompleted_hasBeenSent = 0;
    public void UserWachedAVideo()
    {
        string key = "UserWachedVideo";
        Dictionary<string, object> parameters = new Dictionary<string, object>()
        {
            { "numberOfTimes_VideoCompleted_hasBeenSent", numberOfTimes_VideoCompleted_hasBeenSent}
        };

        Analytics.CustomEvent(key, parameters);

        // The count is incremented after sending, so the first event carries 0 and the second 1;
        // it is kept only in memory for the singleton.
        numberOfTimes_VideoCompleted_hasBeenSent++;
    }  
}
