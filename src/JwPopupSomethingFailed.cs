/*
 * Shows an error popup for in-app billing failures: inventory query, purchase, and consuming a
 * purchase. It subscribes to the three GoogleIABManager events while this component is enabled and
 * removes the handlers in OnDisable, so a disabled or destroyed component is not called. Each
 * handler writes its message to the text field, logs it as an error and shows the popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class JwPopupSomethingFailed : MonoBehaviour
{
	public GameObject popup;
	public Text message;
	
	
	void OnEnable()
	{
		GoogleIABManager.queryInventoryFailedEvent += onQueryInventoryFailedEvent;
		GoogleIABManager.purchaseFailedEvent += onPurchaseFailedEvent;
		GoogleIABManager.consumePurchaseFailedEvent += onConsumePurchaseFailedEvent;
	}

	void OnDisable()
	{
		GoogleIABManager.queryInventoryFailedEvent -= onQueryInventoryFailedEvent;
		GoogleIABManager.purchaseFailedEvent -= onPurchaseFailedEvent;
		GoogleIABManager.consumePurchaseFailedEvent -= onConsumePurchaseFailedEvent;
	}
	
	void Start ()
	{
		// Hidden at start; only a failure event makes it visible.
		popup.SetActive(false);
	}
	
	private void onPurchaseFailedEvent(string error, int response)
	{
		string messageText = "Sorry, the purchase failed and did not happen. \n" + error;
		message.text = messageText;
		Debug.LogError(messageText);
		popup.SetActive(true);
	}
	
	private void onConsumePurchaseFailedEvent(string error)
	{
		string messageText = "Sorry, after the purchase happened, something went wrong. \n If you did not get what you paid for please write a mail to info@wedding-planner.example. Please mention the words 'consumePurchaseFailed'. If you could also write me something of the following details, it would be very nice of you:\n " + error;
		message.text = messageText;
		Debug.LogError(messageText);
		popup.SetActive(true);
	}
	
	private void onQueryInventoryFailedEvent(string error)
	{
		string messageText = " An error occured trying to connect to the server. It might be a bad connection to the internet. \n" + error;
		message.text = messageText;
		Debug.LogError(messageText);
		popup.SetActive(true);
	}
}
