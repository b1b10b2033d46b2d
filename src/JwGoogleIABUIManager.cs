using UnityEngine;
using UnityEngine.UI;
using System;

//// This class shows how all the methods of GoogleIAB can be used

public class JwGoogleIABUIManager : MonoBehaviour {

    void Start() {
    
    }
    
    
    void Update () {}

    // Initial stuff. We need to connect to the google play app (sort of)
    public void InitializeIAB() 
	{
		string key = "your public key from the Android developer portal here";
		// Only this second assignment reaches init; the string set on the line above is always
		// overwritten.
		key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
        // Call this before the query, purchase and consume methods below, which all go through
        // GoogleIAB.
        GoogleIAB.init(key);
	}
	
    // Query inventory. (It does NOT trigger the purchase popups.)
	public void QueryInventory() 
	{
        //Query all items
		string[] skus = new string[] {"test_bundle_of_10_diamonds", "test_bundle_of_20_diamonds", "bundle_of_27_diamonds", "bundle_of_68_diamonds", "bundle_of_138_diamonds"};
		// Keep these SKU strings identical to those in the purchase and consume methods below.
		GoogleIAB.queryInventory(skus);
	}
	
    // Query inventory. (It does NOT trigger the purchase popups.)
	public void QueryInventoryForTestItems() 
	{
        //Query the test items only
		string[] skus = new string[] {"test_bundle_of_10_diamonds", "test_bundle_of_20_diamonds"};
		GoogleIAB.queryInventory(skus);
	}

    // Begins payment dialog for the test bundle of 10 diamonds
	public void Purchase_TestBundleOf10Diamonds() 
	{
		GoogleIAB.purchaseProduct("test_bundle_of_10_diamonds");
	}

	//// Begins payment dialog (a store one with prices etc.)
	//// String (not capslocked ) passed as argument is the SKU (stock keeping unit) of the android market item
	public void Purchase_TestBundleOf20Diamonds() 
	{
		GoogleIAB.purchaseProduct("test_bundle_of_20_diamonds");
	}

	//// Purchases a non existant item.
	//// This simulates a user fumbling with data
	public void Purchase_NonExistantItem() 
	{
		GoogleIAB.purchaseProduct("i_do_not_exist");
	}

	//// Begins payment dialog
	//// Similar to the 'Test' diamond packages.
	public void Purchase_BundleOf27Diamonds() 
	{
		GoogleIAB.purchaseProduct("bundle_of_27_diamonds");
	}

	//// Begins payment dialog
	//// Similar to the 'Test' diamond packages.
	public void Purchase_BundleOf68Diamonds() 
	{
		GoogleIAB.purchaseProduct("bundle_of_68_diamonds");
	}

	//// Begins payment dialog
	//// Similar to the 'Test' diamond packages.
	public void Purchase_BundleOf138Diamonds() 
	{
		GoogleIAB.purchaseProduct("bundle_of_138_diamonds");
	}

	//// Consumes an item.
	public void Consume_TestBundleOf10Diamonds() 
	{
		// The test bundles are consumed without adding diamonds, unlike the 27, 68 and 138
		// bundles.
		GoogleIAB.consumeProduct("test_bundle_of_10_diamonds");
	}

	//// Consumes an item.
	public void Consume_TestBundleOf20Diamonds() 
	{
		GoogleIAB.consumeProduct("test_bundle_of_20_diamonds");
	}

	//// Consumes an item.
	public void Consume_BundleOf27Diamonds() 
	{
		// The balance grows before the consume request is sent, so it rises even if the consume
		// later fails.
		JwPlayerVariables.diamondsCurrently += 27;
		GoogleIAB.consumeProduct("bundle_of_27_diamonds");
	}

	//// Consumes an item.
	public void Consume_BundleOf68Diamonds() 
	{
		JwPlayerVariables.diamondsCurrently += 68;
		GoogleIAB.consumeProduct("bundle_of_68_diamonds");
	}

	//// Consumes an item.
	public void Consume_BundleOf138Diamonds() 
	{
		JwPlayerVariables.diamondsCurrently += 138;
		GoogleIAB.consumeProduct("bundle_of_138_diamonds");
	}
}
