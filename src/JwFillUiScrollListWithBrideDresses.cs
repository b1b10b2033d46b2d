/*
 * Fills the list with all bride dresses. The current bride's dress is selected at start, and every
 * pick is written back to the current wedding.
 */
using UnityEngine;

public class JwFillUiScrollListWithBrideDresses : JwFillUiScrollList {

	protected override void asignThingsToBeShown () {

		thingsToBeShown = JwGameData.allBrideDresses;

		Debug.Log("JwFillUiScrollListWithBridedresses.asignThingsToBeShow() is running. I succussfully found and assigned" + thingsToBeShown.Length + " BrideDresses.");
	}

	protected override JwSerializableWeddingItem selectRightItemAtStart(){
		return JwWedding.currentWedding.brideData.dress;
	}

	public override void onItemSelection(JwSerializableWeddingItem item) {
		
		GameObject.FindGameObjectWithTag ("GameController").GetComponent<JwCurrentSelectedItem> ().selectedItem = item;
		
		JwRandomizedBride brideScript     = GameObject.FindGameObjectWithTag("Bride").GetComponent<JwRandomizedBride>();
		
		// The cast needs a JwDress item, or it throws InvalidCastException. The bride is changed
		// before saveToDataObject writes into the current wedding's brideData.
		brideScript.setDressByObject((JwDress) item);
		brideScript.saveToDataObject (JwWedding.currentWedding.brideData);
	}
}
