/*
 * Shows a popup with the error text when billing is reported unsupported and hides it when
 * supported; handlers stay attached only while enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class JwPopupBillingNotSupportet : MonoBehaviour {

    public GameObject Popup;
    public Text ErrorMessageDisplay;

    void OnEnable()
    {
        // Listen to the billing support events
        GoogleIABManager.billingSupportedEvent += onBillingSupportedEvent;
        GoogleIABManager.billingNotSupportedEvent += onBillingNotSupportedEvent;
    }

    void OnDisable()
    {
        GoogleIABManager.billingSupportedEvent -= onBillingSupportedEvent;
        // Removing the handlers here keeps the static events from calling into this object after
        // it is disabled or destroyed.
        GoogleIABManager.billingNotSupportedEvent -= onBillingNotSupportedEvent;
    }
    
    // Use this for initialization
	void Start () {
        Popup.SetActive(false);
	}

    private void onBillingSupportedEvent()
    {
        Popup.SetActive(false);
    }

    private void onBillingNotSupportedEvent(string errorMessage)
    {
        Popup.SetActive(true);
        ErrorMessageDisplay.text = errorMessage;
    }
}
