/*
 * Sets a GUIText's font size each frame, also in the editor, to a fraction of one sixteenth of the
 * screen height, truncated.
 */
using UnityEngine;

[ExecuteInEditMode]
public class JwPlaceGUIText : MonoBehaviour {
	public float fontSizeIn16ths = 0.5f;
	
	void Start () {
		GetComponent<GUIText>().fontSize = (int)(Screen.height * (1.0f/16.0f) * fontSizeIn16ths);
	}
	
	void Update () {
		GetComponent<GUIText>().fontSize = (int)(Screen.height * (1.0f/16.0f) * fontSizeIn16ths);
	}

}
