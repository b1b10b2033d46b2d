using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Hides this object while the linked text reads exactly "0".
/// </summary>
public class ShowOnlyWhenTextNotZero : MonoBehaviour {
	public Text textWithNumber;
	
	private bool somethingIsMissing;
	private ComponentToSetAlphaAt componentToSetAlphaAt;
	private float alphaNormaly;
	
	void Start () {
		if(textWithNumber == null) { Debug.LogError(name + ": No Text is linked with this!"); somethingIsMissing = true; }
		
		setComponentToSetAlphaAt();
	}
	private void setComponentToSetAlphaAt() {
		// The alpha target is chosen once in Start, in the order CanvasGroup, Image, Text; an Image's
		// or Text's normal alpha is taken then too, so it can be shown again.
		if(gameObject.GetComponent<CanvasGroup>() != null) {
			componentToSetAlphaAt = ComponentToSetAlphaAt.CanvasGroup;
		}
		else if(gameObject.GetComponent<Image>() != null) {
			componentToSetAlphaAt = ComponentToSetAlphaAt.Image;
			alphaNormaly = gameObject.GetComponent<Image>().color.a;
		}
		else if(gameObject.GetComponent<Text>() != null) {
			componentToSetAlphaAt = ComponentToSetAlphaAt.Text;
			alphaNormaly = gameObject.GetComponent<Text>().color.a;
		}
		else { 
			Debug.LogError(name + ": I have no CanvasGroup!"); somethingIsMissing = true; 
		}
	}
    
	void Update () {
		if (somethingIsMissing) return;
		
		if(textWithNumber.text == "0") {
			setAlpha(0f);
		}
		else {
			setAlpha(1f);
		}
	}
	
	void setAlpha(float alpha) {
		switch(componentToSetAlphaAt) {
			case ComponentToSetAlphaAt.CanvasGroup:
				gameObject.GetComponent<CanvasGroup>().alpha = alpha;
				break;
			case ComponentToSetAlphaAt.Image:
				Color color = gameObject.GetComponent<Image>().color;
				gameObject.GetComponent<Image>().color = new Color(color.r, color.g,
					color.b, Mathf.Min(alpha, alphaNormaly));
				break;
			case ComponentToSetAlphaAt.Text:
				color = gameObject.GetComponent<Text>().color;
				gameObject.GetComponent<Text>().color = new Color(color.r, color.g,
					color.b, Mathf.Min(alpha, alphaNormaly));
				break;
		}
	}
}

/// <summary>
/// Which component of the object carries the alpha that ShowOnlyWhenTextNotZero sets.
/// </summary>
public enum ComponentToSetAlphaAt { CanvasGroup, Image, Text }
