using UnityEngine;

public class ButtonOnRelativePosition : MonoBehaviour {
	
	public Vector2 positionInUnits = new Vector2(5,8);
	public Vector2 sizeInUnits = new Vector2(1,1);
	
	// Use this for initialization
	void Start () {
		// Position is in placement units scaled to screen fractions.
		transform.position = new Vector3(positionInUnits.x * JwGameGlobals.placementUnitAsWidthFraction ,
		                                 positionInUnits.y * JwGameGlobals.placementUnitAsHeightFraction,
		                                 0f);
		
		float width = sizeInUnits.x * JwGameGlobals.placementUnitAsPixels;
		float height = sizeInUnits.y * JwGameGlobals.placementUnitAsPixels;
		GetComponent<GUITexture>().pixelInset = new Rect(GetComponent<GUITexture>().pixelInset.x, 
		                                                 GetComponent<GUITexture>().pixelInset.y, 
		                                                 width, height);
		print("Buttons pixelInset is " + GetComponent<GUITexture>().pixelInset);
		// Overwrites the computed size with a fixed 30x30, so sizeInUnits only shows in the log.
		GetComponent<GUITexture>().pixelInset = new Rect(GetComponent<GUITexture>().pixelInset.x, 
		                                                 GetComponent<GUITexture>().pixelInset.y, 
		                                                 30, 30);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
