using UnityEngine;

/// <summary>
/// hasIcon is never set, so the texture is reassigned every frame.
/// </summary>
public class JwShowWishBrideSmall : MonoBehaviour {
	
	private bool hasIcon = false;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(!hasIcon)
        GetComponent<GUITexture>().texture = JwWedding.currentWedding.brideData.smallWish.symbol;
	}
}
