using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows a picked cook's longName and clears the text for any other item; it listens to the static
/// selection event only between enable and disable.
/// </summary>
public class JwShowNameOnCookSelection : MonoBehaviour {

	void OnEnable ()
	{
		JwFillUiScrollListWithCooks.didSelectWeddingItem += didSelectWeddingItem;
	}

	void OnDisable ()
	{
		JwFillUiScrollListWithCooks.didSelectWeddingItem -= didSelectWeddingItem;
	}

	void didSelectWeddingItem (JwSerializableWeddingItem item)
	{
		if(item is JwCook) {
			didSelectCook(item as JwCook);
		} else {
			itemIsWrongClass();
		}
	}

	void didSelectCook (JwCook cook)
	{
		Text textField = this.gameObject.GetComponent<Text>();
		textField.text = cook.longName.ToString();
	}

	void itemIsWrongClass ()
	{
		this.gameObject.GetComponent<Text>().text = string.Empty;
	}
}
