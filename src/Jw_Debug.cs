using System.Collections;
using UnityEngine;

/// Overwrites Debugs "Debug" and adds a Logservice. This way you can print debugMessages on the go, 
///even if you are on a mobile device.
///Use "Jw_Debug.Log("ABC")" instead of "Debug.Log("ABC")" and "Jw_Debug.LogWarning("ABC")" instead of "Debug.LogWarning("ABC")"
public class Jw_Debug
{
    public static Jw_Debug_Service instance
    {
        get
        {
            return Jw_Debug_Service.instance; 
        }
    }

    public static void Log(string debugMessage)
    {
        instance.Log(debugMessage);
    }

    public static void LogWarning(string debugMessage)
    {
        instance.LogWarning(debugMessage);
    }

    public static void LogError(string debugMessage)
    {
        instance.LogError(debugMessage);
    }
}

public class Jw_Debug_Service
{
    //SINLGLETON
    private static Jw_Debug_Service _instance;

    private Jw_Debug_Service()
    {
        
    }

    public static Jw_Debug_Service instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new Jw_Debug_Service();
            }

            return _instance;
        }
    }

    //SINLGLETON

    private ArrayList debugMessages = new ArrayList();
    /// <summary>
    /// Stays true once set, so spillLog then always prints the cut-off notice.
    /// </summary>
    private bool firstEntriesHaveBeenDeleted = false; 


    public void Log(string debugMessage)
    {
        addToLog(debugMessage);
        Debug.Log(debugMessage);
    }

    public void LogWarning(string debugMessage)
    {
        addToLog(debugMessage);
        Debug.LogWarning(debugMessage);
    }

    public void LogError(string debugMessage)
    {
        addToLog(debugMessage);
        Debug.LogError(debugMessage);
    }

    /// <summary>
    /// Message numbers are positions in the kept list, so after trimming they no longer count from
    /// the first message. With 120 kept and maxMessages 60, messages 60 to 119 are shown.
    /// </summary>
    public string spillLog(int maxMessages = 60)
    {
        string text = string.Empty;

        int lowerBound = Mathf.Max(0, debugMessages.Count - maxMessages); 
       
        // Signal the user that the beginning of messages has been cut off.
        if (firstEntriesHaveBeenDeleted || lowerBound != 0)
        {
            text += "...[There were older entries not shown here]...\n\n";
        }

        // Spills out at most maxMessages onto the screen.
        for(int i = lowerBound; i < debugMessages.Count; i++)
        {
            text += "\n";
        	text += "Message " + i + ":\n";
            text += (string)debugMessages[i];
        }

        return text;
    }

    protected void addToLog(string debugMessage)
    {
        // The check runs before adding, so the list holds at most 501 entries: at 501, one is
        // removed and one is added.
        if (debugMessages.Count > 500) // If there are more than 500 messages
        {

            firstEntriesHaveBeenDeleted = true; // remember that messages were deleted at the beginning.
            debugMessages.RemoveAt(0); // Delete the oldes entrie.
        }
        debugMessages.Add(debugMessage);
    }
}
