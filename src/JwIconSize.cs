/*
 * Every frame, also in the editor, sizes a GUITexture as a square of a fraction of one sixteenth
 * of the screen height; e.g. 1080 at 0.6 gives 40.5.
 */
using UnityEngine;

[ExecuteInEditMode]
public class JwIconSize : MonoBehaviour {
	public float iconSizeIn16ths = 0.6f;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		placeItem();
	}
	
	void placeItem() {
		float width = Screen.height*(1.0f/16.0f)*iconSizeIn16ths;
		float height = Screen.height*(1.0f/16.0f)*iconSizeIn16ths;

		float x = GetComponent<GUITexture>().pixelInset.x;
		float y = GetComponent<GUITexture>().pixelInset.y;

		GetComponent<GUITexture>().pixelInset = new Rect(x, y, width, height);
	}
}
