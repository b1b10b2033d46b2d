/*
 * Debug text panel that logs the billing events of GoogleIABManager as messages. log appends to
 * the history and rewrites the Text with only the newest messages. A successful inventory query
 * also appends one block per returned product. Start creates the history and, when debugMode is
 * true, writes two startup lines.
 */
using System.Collections.Generic;
using UnityEngine;

public class JwWritePlayStoreInfoOnScreen : JwDebugElement {

	private List<string> messages;
	/// <summary>
	/// Upper bound on messages drawn at once; older entries stay in the list but are no longer
	/// shown.
	/// </summary>
	public int messagesShown = 5;


	private void log( string message ) {
		messages.Add(message);
		GetComponent<UnityEngine.UI.Text>().text = string.Empty;
		// Starts at the newest messagesShown entries, e.g. 8 messages with 5 shown gives indices 3
		// to 7; with fewer messages it starts at 0.
		int firstMessageShown = System.Math.Max(0, messages.Count - messagesShown);
		for (int i = firstMessageShown; i < messages.Count; i++) {
			// A null message ends the listing, so nothing after it is drawn.
			if (messages[i] == null) break;
			GetComponent<UnityEngine.UI.Text>().text += messages[i] + "\n\n"; 
		}
	}

	void OnEnable() {
		// Listen to all events for illustration purposes
		GoogleIABManager.billingSupportedEvent += onBillingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent += onBillingNotSupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent += onQueryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += onQueryInventoryFailedEvent;
		GoogleIABManager.purchaseCompleteAwaitingVerificationEvent += onPurchaseCompleteAwaitingVerificationEvent;
		GoogleIABManager.purchaseSucceededEvent += onPurchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += onPurchaseFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent += onConsumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent += onConsumePurchaseFailedEvent;
	}
	
	void OnDisable() {
		// Remove all event handlers
		GoogleIABManager.billingSupportedEvent -= onBillingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent -= onBillingNotSupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent -= onQueryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent -= onQueryInventoryFailedEvent;
		GoogleIABManager.purchaseCompleteAwaitingVerificationEvent -= onPurchaseCompleteAwaitingVerificationEvent;
		GoogleIABManager.purchaseSucceededEvent -= onPurchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent -= onPurchaseFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent -= onConsumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent -= onConsumePurchaseFailedEvent;
	}
	
	
	// Use this for initialization
	void Start () {
		messages = new List<string>();
		if (debugMode) {
			enabled = true;
			log("Debug is enabled...");
			log("Lines marked as Android-code were being compiled.");
		} else {
			// Turning the component off calls OnDisable, which removes the billing handlers, so no
			// further events are logged.
			enabled = false;
		}
	}
	
	void onBillingSupportedEvent() {
		log("GoogleIABManager.billingSupportedEvent did just happen.");
	}
			
	void onBillingNotSupportedEvent( string errorMessage ) {
		log("Billing is not supported for some reason:\n" + errorMessage);
	}
	
	void onQueryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus ) {
		log("GoogleIAB.queryInventory did just happen.");
		var display = string.Empty;
		// This block is added after log has rebuilt the Text, so the next log call rewrites the
		// Text and drops it.
		foreach (GoogleSkuInfo sku in skus)
		{
			// Each product appears as its quoted title, "for" and price on one line, then its
			// description.
			display += "\n'" + sku.title + "' for " + sku.price + "\n" + sku.description + "\n";
		}
		GetComponent<UnityEngine.UI.Text>().text += display;
	}
	
	void onQueryInventoryFailedEvent( string errorMessage ) {
		log("Could not find out what products are for sale:\n" + errorMessage);
	}
	
	void onPurchaseCompleteAwaitingVerificationEvent( string purchaseData, string signature ) {
		log("purchaseCompleteAwaitingVerificationEvent did just happen. purchaseData: " + purchaseData + ", signature: " + signature);
	}
	
	void onPurchaseSucceededEvent( GooglePurchase purchase ) {
		log("purchaseSucceededEvent: " + purchase);
	}
	
	void onPurchaseFailedEvent( string error, int response ) {
		log("purchaseFailedEvent: " + error + ", response: " + response);
	}

	void onConsumePurchaseSucceededEvent( GooglePurchase purchase ) {
		log("consumePurchaseSucceededEvent: " + purchase);
	}

	void onConsumePurchaseFailedEvent( string error ) {
		log("consumePurchaseFailedEvent: " + error);
	}
}
