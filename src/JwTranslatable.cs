/*
 * Resolves a text id to the string for the player's current language. It chooses among four
 * translation tables held in static fields and shared by every instance, and any other language
 * falls back to English.
 */
using UnityEngine;

[System.Serializable]
public class JwTranslatable {

	public JwTranslatable(){;}
	
	public JwTranslatable(string ID){
		id = ID;
	}
		
	public string id;

	private static JwTranslation translationEnglish = new JwTranslationEnglish();
	private static JwTranslation translationGerman  = new JwTranslationGerman();
    private static JwTranslation translationRussian = new JwTranslationRussian();
    private static JwTranslation translationPortuguese = new JwTranslationPortuguese();
	
	protected JwTranslation currentTranslation ()
	{

		// The language is read on every call, so ToString and font reflect a change at once.
		switch (JwPlayerVariables.playersLanguage) {
			case SystemLanguage.English:
				return translationEnglish;

			case SystemLanguage.German:
				return translationGerman;

            case SystemLanguage.Russian:
                return translationRussian;

            case SystemLanguage.Portuguese:
                return translationPortuguese;

			default:
				return translationEnglish;
		}
	}
	
	public override string ToString ()
	{
		return currentTranslation().translate(id);
	}

	/// <summary>
	/// The getter returns the current language's font; the setter discards its value.
	/// </summary>
	public Font font { get { return currentTranslation().fontForThisLanguage; }
					   set {;}}
}
