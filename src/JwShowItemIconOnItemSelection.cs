/*
 * Puts the icon of whichever item is picked in the cook list into the sibling Image, with no type
 * check, while the component is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class JwShowItemIconOnItemSelection : MonoBehaviour {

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
		this.gameObject.GetComponent<Image>().sprite = item.icon;
	}
}
