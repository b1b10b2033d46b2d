/*
 * Drives the diamond shop through the billing events. The panels start hidden. Once billing is
 * supported, the three bundle ids are queried, and each id returned in the inventory reveals its
 * panel with the diamond count and product info. A successful purchase credits diamonds to
 * JwPlayerVariables and consumes the product. A consume success or a purchase failure queries the
 * inventory again, and a successful result reveals the panels again. The purchase methods hide all
 * panels while a purchase is pending.
 */
using System.Collections.Generic;
using UnityEngine;

public class JwShop_ShowProductPanels : MonoBehaviour {

	public JwBuyDiamondsPanel buyPanel_27D;
	public JwBuyDiamondsPanel buyPanel_68D;
	public JwBuyDiamondsPanel buyPanel_138D;
	
	void OnEnable() {
		GoogleIABManager.billingSupportedEvent += onBillingSupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent += onQueryInventorySucceededEvent;
		GoogleIABManager.purchaseSucceededEvent += onPurchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += onPurchaseFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent += onConsumePurchaseSucceededEvent;
	}
	
	
	void OnDisable() {
		GoogleIABManager.billingSupportedEvent -= onBillingSupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent -= onQueryInventorySucceededEvent;
		GoogleIABManager.purchaseSucceededEvent -= onPurchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent -= onPurchaseFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent -= onConsumePurchaseSucceededEvent;
	}

	// Use this for initialization
	void Start () {
		buyPanel_27D.gameObject.SetActive(false);
		buyPanel_68D.gameObject.SetActive(false);
		buyPanel_138D.gameObject.SetActive(false);
	}
	
	
	void onBillingSupportedEvent() {
		var skus = new string[] { "bundle_of_27_diamonds", "bundle_of_68_diamonds", "bundle_of_138_diamonds" };
		GoogleIAB.queryInventory(skus);
	}
	
	void onQueryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus ) {
		// An empty list, or a null first entry, leaves the panels as they are; a product id
		// matching none of the three is ignored.
		if (skus.Count == 0 || skus[0] == null) return;
		foreach (GoogleSkuInfo SKU in skus) {
			if (SKU.productId == "bundle_of_27_diamonds") {
				buyPanel_27D.gameObject.SetActive(true);
				buyPanel_27D.diamondNumberDisplay.text = "" + 27;
				buyPanel_27D.sku = SKU;
			}
			if (SKU.productId == "bundle_of_68_diamonds") {
				buyPanel_68D.gameObject.SetActive(true);
				buyPanel_68D.diamondNumberDisplay.text = "" + 68;
				buyPanel_68D.sku = SKU;
			}	
			if (SKU.productId == "bundle_of_138_diamonds") {
				buyPanel_138D.gameObject.SetActive(true);
				buyPanel_138D.diamondNumberDisplay.text = "" + 138;
				buyPanel_138D.sku = SKU;
			}							
		}
	}

	
	/// <summary>
	/// The diamonds are credited before consumeProduct is called; an unknown product id credits
	/// nothing and is not consumed.
	/// </summary>
	void onPurchaseSucceededEvent( GooglePurchase purchase ) {
		if (purchase.productId == "bundle_of_27_diamonds") {
			JwPlayerVariables.diamondsCurrently += 27;
			GoogleIAB.consumeProduct(purchase.productId);
		}
		if (purchase.productId == "bundle_of_68_diamonds") {
			JwPlayerVariables.diamondsCurrently += 68;
			GoogleIAB.consumeProduct(purchase.productId);
		}
		if (purchase.productId == "bundle_of_138_diamonds") {
			JwPlayerVariables.diamondsCurrently += 138;
			GoogleIAB.consumeProduct(purchase.productId);
		}
	}
	
	/// <summary>
	/// Re-running the inventory query is what makes the panels reappear after a failed purchase,
	/// since the purchase methods hid them.
	/// </summary>
	void onPurchaseFailedEvent( string error, int errorNr ) {
		onBillingSupportedEvent();
	}

	void onConsumePurchaseSucceededEvent( GooglePurchase purchase ) {
		var skus = new string[] { "bundle_of_27_diamonds", "bundle_of_68_diamonds", "bundle_of_138_diamonds" };
		GoogleIAB.queryInventory(skus);		
	}
	
	public void Purchase_BundleOf27Diamonds() {
		GoogleIAB.purchaseProduct("bundle_of_27_diamonds");
		// Hiding every panel keeps the buy buttons out of reach until the next successful
		// inventory query shows them again.
		buyPanel_27D.gameObject.SetActive(false);
		buyPanel_68D.gameObject.SetActive(false);
		buyPanel_138D.gameObject.SetActive(false);
	}
	
	public void Purchase_BundleOf68Diamonds() {
		GoogleIAB.purchaseProduct("bundle_of_68_diamonds");
		buyPanel_27D.gameObject.SetActive(false);
		buyPanel_68D.gameObject.SetActive(false);
		buyPanel_138D.gameObject.SetActive(false);
	}
	
	public void Purchase_BundleOf138Diamonds() {
		GoogleIAB.purchaseProduct("bundle_of_138_diamonds");
		buyPanel_27D.gameObject.SetActive(false);
		buyPanel_68D.gameObject.SetActive(false);
		buyPanel_138D.gameObject.SetActive(false);
	}
	
}
