/*
 * In Awake, turns the sibling Toggle on when associatedLanguage equals the player's current
 * language and off otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class JwLanguageToggleInitializer : MonoBehaviour 
{
	public SystemLanguage associatedLanguage;
	public string assotiatedClass = "JwTranslationEnglish";

	void Awake()
	{
		if(JwPlayerVariables.playersLanguage == associatedLanguage)
			this.GetComponent<Toggle>().isOn = true;
		else
			this.GetComponent<Toggle>().isOn = false;
	}

	void Update () 
	{
	
	}

}
