/*
 * Every frame, also in the editor, sizes a GUITexture as a square of a fraction of one sixteenth
 * of the screen height and offsets it to sit beside a text.
 */
using UnityEngine;

[ExecuteInEditMode]
public class JwPlaceGUITextureToText : MonoBehaviour {
	public bool leftSideOfText;
	public float DifferenceBetweenIconSizeAndFontSizeIn16ths;
	public float iconSizeIn16ths = 0.6f;
	
	// Use this for initialization
	void Start () {
		placeItem();
	}
	
	// Update is called once per frame
	void Update () {
		placeItem();
	}
	
	void placeItem() {
		float width = Screen.height*(1.0f/16.0f) *iconSizeIn16ths;
		float height = Screen.height*(1.0f/16.0f) *iconSizeIn16ths;
		float x;
		if(leftSideOfText) {
			// Shifting left by the icon width puts the icon left of the origin; e.g. 1080 at 0.6
			// gives -40.5.
			x = -Screen.height*(1.0f/16.0f) * iconSizeIn16ths;
		}
		else {
			x = 0f;
		}
		float y = -Screen.height*(1.0f/16.0f)*(iconSizeIn16ths - 0.5f*DifferenceBetweenIconSizeAndFontSizeIn16ths);
		
		GetComponent<GUITexture>().pixelInset = new Rect(x, y, width, height);
	}
	
}
