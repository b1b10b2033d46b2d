/*
 * Checks at scene start that the level path in JwGameData is well formed. The start level must be
 * below the end level, and no level may hold more than one of a dress, a cook, a location and a
 * video opportunity. Problems are reported through Jw_Debug.LogError, and the method then returns
 * false.
 */
using UnityEngine;

/// <summary>
/// Tests if there are any doubled items on the path or or if there is something wrong with the first and last level of this path.
/// </summary>
public class Jw_ThingsInLevelTest_UnitTest : MonoBehaviour 
{
	void Start () 
    {
        startupTest();
	}

    public static bool startupTest()
    {
        // Equal bounds also count as an error, and the level loop is skipped.
        if (JwGameData.startLevelPathAt >= JwGameData.endLevelPathAt)
        {
            Jw_Debug.LogError("UnitTest: Something was wrong with the first and last level. Got " + JwGameData.startLevelPathAt + " as the first and " + JwGameData.endLevelPathAt + " as the laast Level.");
            return false;
        }


        bool everyThingIsFine = true;

        // Level 0 is never checked; a path starting at 0 is scanned from 1 through endLevelPathAt
        // inclusive.
        int stageBegin = Mathf.Max(1, JwGameData.startLevelPathAt);
        for(int checkThisLevel = stageBegin; checkThisLevel <= JwGameData.endLevelPathAt; checkThisLevel++)
        {
            int numberOfThings = 0;
            string thingsInThisLevel = string.Empty;

            if (!JwGameData.DressByLevelNumber(checkThisLevel).IsNullObject())
            {
                numberOfThings++;
                thingsInThisLevel += JwGameData.DressByLevelNumber(checkThisLevel) + ", ";
            }
            if (!JwGameData.CookByLevelNumber(checkThisLevel).IsNullObject())
            {
                numberOfThings++;
                thingsInThisLevel += JwGameData.CookByLevelNumber(checkThisLevel) + ", ";
                
            }
            if (!JwGameData.LocationByLevelNumber(checkThisLevel).IsNullObject())
            {
                numberOfThings++;
                thingsInThisLevel += JwGameData.LocationByLevelNumber(checkThisLevel) + ", ";
            }
            if (JwGameData.VideoOpportunityByLevelNumber(checkThisLevel))
            {
                numberOfThings++;
                thingsInThisLevel += " a VideoOpportunity ";
            }

            // For example, a level with both a dress and a video opportunity gives 2 and is
            // reported; the loop keeps going, so every clashing level is logged in one run.
            if(numberOfThings > 1)
            {
                Jw_Debug.LogError("UnitTest: There are more then one items in Level " + checkThisLevel + "!\n" + " Things in this level: " + thingsInThisLevel);
                everyThingIsFine = false;
            }
        }

        return everyThingIsFine;
    }
}
