/*
 * Every frame, finds the GameController object, reads its current selected item and shows that
 * item's price; appending string.Empty turns the number into text.
 */
using UnityEngine;
using UnityEngine.UI;

public class JwShowPriceOfSelectedItem : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		Text textField = this.gameObject.GetComponent<Text>();

		GameObject         gameController    = GameObject.FindGameObjectWithTag("GameController");
		JwCurrentSelectedItem currentSelection = gameController.GetComponent<JwCurrentSelectedItem>();
		JwSerializableWeddingItem item   = currentSelection.selectedItem;
		textField.text = item.price + string.Empty;
	}
}
