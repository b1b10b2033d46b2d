/*
 * Copies translatableText into the Text component on the same object at Start and, when
 * updateTextEachFrame is set, again every frame, so a later language change shows up;
 * ExecuteInEditMode makes this run in the editor too.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
public class JwApplyLanguage : MonoBehaviour {
	
	public bool updateTextEachFrame = false;
	
	public JwTranslatable translatableText = new JwTranslatable();
	
	private Text textElement;
	
	// Use this for initialization
	void Start () {
		if (translatableText == null) { Debug.LogError("Hey, hier ist ein ApplyLanguage-Objekt ohne" 
		                                               +" Text."); }
		
		
		textElement = this.gameObject.GetComponent<Text>();
		
		applyText();
	}
	
	// Update is called once per frame
	void Update () {
		if (updateTextEachFrame){
			applyText();
		}
	}
	
	void applyText(){
		textElement.text = translatableText.ToString();
	}
}
