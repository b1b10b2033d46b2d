/*
 * Builds a scroll list of wedding item buttons under contentPanel. Subclasses supply the item
 * array, the item picked at start, and what a pick does. Start keeps a fixed order: array first,
 * then buttons, then one selection call.
 */
using UnityEngine;

public abstract class JwFillUiScrollList : MonoBehaviour {
	
	public GameObject sampleButton;
	protected JwSerializableWeddingItem[] thingsToBeShown;
	public Transform contentPanel;
	
	private void Start() {
		
		// This must run first, because the log and populateList both read thingsToBeShown.
		asignThingsToBeShown ();
		
		Debug.Log(name + ".Start(): there are " + thingsToBeShown.Length + " items on my list.");
		
		populateList ();
		
		onItemSelection (selectRightItemAtStart ());
	}
	
	private void populateList() {
		
		foreach(JwSerializableWeddingItem itemWhichHasToBeShown in thingsToBeShown) {
			
			// Items unlocked later are skipped. With highestFinishedLevel 2, an item with
			// aviableInLevel 3 gets no button, while one with 2 does.
			if(itemWhichHasToBeShown.aviableInLevel > JwPlayerVariables.highestFinishedLevel){continue;}
			
			Debug.Log(name + ".populateList(): adding another Item... ");
			
			GameObject newButton = Instantiate(sampleButton);
			newButton.transform.SetParent(contentPanel);
			JwScrollListButton buttonScript = newButton.GetComponent<JwScrollListButton>();
			buttonScript.owningScrollList = this;
			buttonScript.item  = itemWhichHasToBeShown;
		}
	}
	
	protected abstract void asignThingsToBeShown ();
	
	protected abstract JwSerializableWeddingItem selectRightItemAtStart();
	
	public abstract void onItemSelection(JwSerializableWeddingItem item);
}
