/*
 * Every frame, sets the sibling Text's font size to screen height times sizeFactor, e.g. 1080 ×
 * 0.05 = 54.
 */
using UnityEngine;
using UnityEngine.UI;

public class JwFontSizeByScreenResolution : MonoBehaviour {

	public float sizeFactor = 0.05f;

	void Update () 
	{
		var localText = gameObject.GetComponent<Text>();
		localText.fontSize = Mathf.RoundToInt(Screen.height * sizeFactor);
			
	}
}
