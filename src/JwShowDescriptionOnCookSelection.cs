/*
 * Shows the description of a cook picked in the cook list and clears the text for any other item;
 * it subscribes on enable and unsubscribes on disable, so the static event never reaches a
 * disabled component.
 */
using UnityEngine;
using UnityEngine.UI;

public class JwShowDescriptionOnCookSelection : MonoBehaviour {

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
		textField.text = cook.description.ToString();
	}

	void itemIsWrongClass ()
	{
		this.gameObject.GetComponent<Text>().text = string.Empty;
	}
}
