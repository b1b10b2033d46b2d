/*
 * Each frame, tints the image with the button's disabled colour when not interactable, otherwise
 * its normal colour.
 */
using UnityEngine;
using UnityEngine.UI;

public class JwAdjustColorOfImageToButton : MonoBehaviour
{
	public Image image;
	public Button button;
	
	void Update()
	{
		if (!button.interactable){
			image.color = button.colors.disabledColor;
		}
		else {
			image.color = button.colors.normalColor;
		}
 	}
}
