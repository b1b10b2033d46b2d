/*
 * Holds one selected wedding item per object, reset to JwSerializableWeddingItem.none in Awake.
 */
using UnityEngine;

public class JwCurrentSelectedItem : MonoBehaviour {
	public JwSerializableWeddingItem selectedItem;

	void Awake() {
		selectedItem = JwSerializableWeddingItem.none;
	}
}
