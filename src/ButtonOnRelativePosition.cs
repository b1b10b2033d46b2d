/*
 * Once at start, positions a GUITexture button from unit coordinates scaled by global width and
 * height fractions, and sizes it from unit sizes scaled by a global pixel unit.
 */
using UnityEngine;

public class ButtonOnRelativePosition : MonoBehaviour {
	
	public Vector2 positionInUnits = new Vector2(5,8);
	public Vector2 sizeInUnits = new Vector2(1,1);
	
	// Use this for initialization
	void Start () {
		transform.position = new Vector3(positionInUnits.x * JwGameGlobals.placementUnitAsWidthFraction ,
		                                 positionInUnits.y * JwGameGlobals.placementUnitAsHeightFraction,
		                                 0f);
		
		float width = sizeInUnits.x * JwGameGlobals.placementUnitAsPixels;
		float height = sizeInUnits.y * JwGameGlobals.placementUnitAsPixels;
		// Keeps the existing inset offset and replaces only width and height; e.g. size (1,1) at
		// 64 pixels per unit gives a 64 by 64 inset.
		GetComponent<GUITexture>().pixelInset = new Rect(GetComponent<GUITexture>().pixelInset.x, 
		                                                 GetComponent<GUITexture>().pixelInset.y, 
		                                                 width, height);
		print("Buttons pixelInset is " + GetComponent<GUITexture>().pixelInset);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
