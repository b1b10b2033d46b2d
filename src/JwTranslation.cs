/*
 * Base of the per-language tables: subclasses fill translations and give the Resources path of
 * their font. translate looks up an id and falls back to the id itself, and the font loads on
 * first use and is then cached.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public abstract class JwTranslation 
{
    protected abstract String _fontSource();
	protected         Font   _fontForThisLanguage;
    protected Dictionary<string, string> translations = new Dictionary<string, string>();

    /// <summary>
    /// Returns the live dictionary itself, so tests read the same entries translate uses; the
    /// setter discards its value.
    /// </summary>
    public Dictionary<string, string> translationDictionaryForUnitTesting {
        get {return translations;}
        set {;}
    }

    public Font fontForThisLanguage 
    { 
        get 
        {
            // Resources.Load returns null when nothing is at the path, so a missing font is looked
            // up again on each access.
            if (_fontForThisLanguage == null)
            {
                _fontForThisLanguage = Resources.Load<Font>(_fontSource());
            }
            return _fontForThisLanguage;
        }

        set {;}
    }

    public string translate (string id)
	{
		String translatedString;
		if(translations.TryGetValue(id, out translatedString)){
			return translatedString;
		}
		else{
			Debug.LogError("Did not find the translation for "+id+" in "+this.GetType().Name+
                ".\nPlease add the following line to "+this.GetType().Name+":\n"+
                    "\n           translations.Add(\""+id+"\", \"---Your-translation-here---\");\n");
                    
		    // Returning the id keeps something on screen, and the log above spells out the exact
		    // line to add.
		    return id;
		}
	}
} //class
