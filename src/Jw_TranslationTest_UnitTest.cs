/*
 * Checks at Start that the English, German and Russian tables agree: each English key must exist
 * in German and Russian, and each German key must exist in English. Every missing key is logged
 * instead of stopping at the first, and the result is true only when none are missing. Keys found
 * only in Russian are not checked, and the Portuguese table is not part of the comparison.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class Jw_TranslationTest_UnitTest: MonoBehaviour {

	// Use this for initialization
	void Start () {
	    startupTest();
    }
	
    public static bool startupTest()
    {
        // Fresh instances are created here, so the test does not depend on the static tables held
        // by JwTranslatable.
        JwTranslation translationEnglish    = new JwTranslationEnglish();
        JwTranslation translationGerman     = new JwTranslationGerman();
        JwTranslation translationRussian    = new JwTranslationRussian();

        Dictionary<string,string>   englishDictionary    = translationEnglish.translationDictionaryForUnitTesting;
        Dictionary<string,string>   germanDictionary     = translationGerman.translationDictionaryForUnitTesting;
        Dictionary<string,string>   russianDictionary    = translationRussian.translationDictionaryForUnitTesting;
        bool testIsOk = true;
    
        foreach(String key in englishDictionary.Keys)
        {
            if(!russianDictionary.ContainsKey(key))
            {
                Jw_Debug.LogError("UnitTest: Russian translation is missing the text for '"+key+"'!");
                testIsOk = false;
            }
            if(!germanDictionary.ContainsKey(key))
            {
                Jw_Debug.LogError("UnitTest: German translation is missing the text for '"+key+"'!");
                testIsOk = false;
            }
        }
        // For example, a key that exists only in German logs one message asking whether English
        // needs it, and makes the result false.
        foreach(String germanKey in germanDictionary.Keys)
        {
            if(!englishDictionary.ContainsKey(germanKey))
            {
                Jw_Debug.LogError("UnitTest: does the English translation need a text for '" + germanKey + "'?");
                testIsOk = false;
            }
        }
        return testIsOk;
    }
}
