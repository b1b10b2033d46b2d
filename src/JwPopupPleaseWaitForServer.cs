/*
 * Shows a wait popup while the billing service starts up. Start opens it with a connecting
 * message. The billing-supported event switches the text to a product search. The popup closes on
 * inventory success, inventory failure, or billing not supported. Handlers are attached in
 * OnEnable and detached in OnDisable, so a disabled or destroyed object stops receiving the static
 * events.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class JwPopupPleaseWaitForServer : MonoBehaviour {

	public GameObject popup;
	public Text waitingMessage;

	void OnEnable() {
		GoogleIABManager.billingSupportedEvent += onBillingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent += onBillingNotSupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent += onQueryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += onQueryInventoryFailedEvent;
	}
	
	
	void OnDisable() {
		GoogleIABManager.billingSupportedEvent -= onBillingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent -= onBillingNotSupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent -= onQueryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent -= onQueryInventoryFailedEvent;
	}

	// Use this for initialization
	void Start () {
		popup.SetActive(true);
		waitingMessage.text = "Trying to connect, please wait...";
	}
	
	void onBillingSupportedEvent () {
		waitingMessage.text = "Searching for products, please wait...";
	}
	
	
	void onQueryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus ) {
		popup.SetActive(false);
	}
	
	
	void onQueryInventoryFailedEvent( string error ) {
		popup.SetActive(false);
	}

	void onBillingNotSupportedEvent( string errorMessage ) {
		popup.SetActive(false);
	}

}
