/*
 * Makes a UI element swell and shrink around its original rect. On the first Update it records the
 * RectTransform's starting anchors and offsets plus their spans. After that, each frame can widen
 * the rect symmetrically by a sine-driven fraction of that span, on anchors, on pixel offsets, or
 * both.
 */
using UnityEngine;
using UnityEngine.UI;

// Relies on percentage of anchors

public class JwPulsateUiElement : MonoBehaviour
{
	public bool pulsate;
	public bool pulsateByPixels;
	
	private RectTransform rectTransform;
	private Vector2 anchorMinStandard;
	private Vector2 anchorMaxStandard;
	private float anchorXWidth;
	private float anchorYHeight;
	private Vector2 offsetMinStandard;
	private Vector2 offsetMaxStandard;
	private float offsetXWidth;
	private float offsetYHeight;
	private bool postStartHasToBeDone = true;

	void Start ()
	{
	}
	
	void PostStart() {
		rectTransform = this.gameObject.GetComponent<RectTransform>();
		anchorMinStandard = rectTransform.anchorMin;
		anchorMaxStandard = rectTransform.anchorMax;
		anchorXWidth = rectTransform.anchorMax.x - rectTransform.anchorMin.x;
		anchorYHeight = rectTransform.anchorMax.y - rectTransform.anchorMin.y;

		offsetMaxStandard = rectTransform.offsetMax;
		offsetMinStandard = rectTransform.offsetMin;
		offsetXWidth = rectTransform.offsetMax.x - rectTransform.offsetMin.x;
		offsetYHeight = rectTransform.offsetMax.y - rectTransform.offsetMin.y;

		postStartHasToBeDone = false;
	}
	
	void Update()
	{
		// The baseline is taken once; every pulse is computed from it, so the size never
		// accumulates from frame to frame.
		if (postStartHasToBeDone) PostStart();
		if (pulsate) doPulsate();
		if (pulsateByPixels) doPulsateByPixels();
 	}

	private void doPulsate() {
		// pulse runs from 0 to 0.1 with a period of about 2.1 s, e.g. anchors 0.4 to 0.6 (span
		// 0.2) widen at peak to 0.38 to 0.62.
		float pulse = (1.0f + Mathf.Sin(Time.time * 3)) * 0.05f;
		Vector2 pulseVector = new Vector2(anchorXWidth * pulse, anchorYHeight * pulse);
		this.gameObject.GetComponent<RectTransform>().anchorMin = anchorMinStandard - pulseVector;
		this.gameObject.GetComponent<RectTransform>().anchorMax = anchorMaxStandard + pulseVector;
	}

	private void doPulsateByPixels() {
		float pulse = (1.0f + Mathf.Sin(Time.time * 3)) * 0.05f;
		Vector2 pulseVector = new Vector2(offsetXWidth * pulse, offsetYHeight * pulse);
		this.gameObject.GetComponent<RectTransform>().offsetMin = offsetMinStandard - pulseVector;
		this.gameObject.GetComponent<RectTransform>().offsetMax = offsetMaxStandard + pulseVector;
	}

}
