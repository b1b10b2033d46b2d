/*
 * Handlers for the language toggles' value-changed events; each one sets the shared player
 * language, but only when its own toggle turns on.
 */
using UnityEngine;
using UnityEngine.UI;

public class JwLanguageToggles : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void ToggleEnglish (bool state)
	{
		Debug.Log("English-Toggle changed.");
		// A toggle turning off leaves the language as it is, so the off event of the previously
		// chosen toggle cannot overwrite the language that was just picked.
		if(state)
		{
			Debug.Log("English selected.");
			JwPlayerVariables.playersLanguage = SystemLanguage.English;
		}
	}
	
	public void ToggleGerman (bool state)
	{
		if(state)
		{
			Debug.Log("German selected.");
			JwPlayerVariables.playersLanguage = SystemLanguage.German;
		}
	}
	
	public void ToggleRussian( bool state )
	{
		if(state)
		{
			Debug.Log("Russian selected.");
			JwPlayerVariables.playersLanguage = SystemLanguage.Russian;
		}
	}

    public void TogglePortuguese( bool state )
    {
        if(state)
        {
            Debug.Log("Portuguese selected.");
            JwPlayerVariables.playersLanguage = SystemLanguage.Portuguese;
        }
    }
}
