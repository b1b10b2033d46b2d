/*
 * Connects to Google in-app billing when the object starts, and keeps a billing-supported handler
 * attached only while the object is enabled.
 */
using UnityEngine;

public class JwOnShopStart : MonoBehaviour {
	public string textFromPlaystoreInteraction;
	
	void OnEnable()
	{
		GoogleIABManager.billingSupportedEvent += onBillingSupportedEvent;
	}

	void OnDisable()
	{
		GoogleIABManager.billingSupportedEvent -= onBillingSupportedEvent;
	}
	
	//Initializing stuff
	void Start () 
	{
		string key = "your public key from the Android developer portal here";
		key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
        // OnEnable runs before Start in Unity, so the handler is already attached when init is
        // called.
        GoogleIAB.init(key);
	}

	void onBillingSupportedEvent() {
	}
	
	void onBillingNotSupportedEvent(string errorMessage)
	{
	}
}
