/*
 * Each call swaps the RectTransform anchors between a big and a small rectangle; big starts true,
 * so the first call shrinks the element.
 */
using UnityEngine;

public class JwShrinkUiElement : MonoBehaviour {

    /// <summary>
    /// Anchors are fractions of the parent: the defaults go from 10–90% on both axes to 45–55% wide
    /// and 10–15% high.
    /// </summary>
    public Vector2 bigMin   = new Vector2(0.1f  , 0.1f);
    public Vector2 bigMax   = new Vector2(0.9f  , 0.9f);
    public Vector2 smallMin = new Vector2(0.45f , 0.10f);
    public Vector2 smallMax = new Vector2(0.55f , 0.15f);

    bool big = true;

    public void switchBigAndSmall()
    {
        if (big) {
            this.GetComponent<RectTransform>().anchorMin = smallMin;
            this.GetComponent<RectTransform>().anchorMax = smallMax;
            big = false;
        }
        else {
            this.GetComponent<RectTransform>().anchorMin = bigMin;
            this.GetComponent<RectTransform>().anchorMax = bigMax;
            big = true;
        }
    }
}
