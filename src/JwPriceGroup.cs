/*
 * Each frame writes the wedding item's money and diamond prices into two texts, falling back to
 * the none item when unset.
 */
using UnityEngine;
using UnityEngine.UI;


public class JwPriceGroup : MonoBehaviour
{
	public JwSerializableWeddingItem weddingItem;
	public Text priceUiText;
	public Text diamondUiText;

	void Start ()
	{
		if (weddingItem == null) {
			weddingItem = JwSerializableWeddingItem.none;
		}
	}

	// Update is called once per frame
	void Update ()
	{
		priceUiText.text = string.Empty + weddingItem.price;

		diamondUiText.text = string.Empty + weddingItem.diamondPrice;
	}
}
