/*
 * Checks the diamond shop against GooglePlayStore, whose products and answers the tests set. The
 * checks cover the offered bundles shown on the panels, failed purchases that add nothing, paid
 * purchases that add the bundle size, and a device with no store. LoadShop builds the whole shop
 * scene, with its popups, the three buy panels, the store log and the start script. Offer must run
 * before LoadShop so the product search finds the bundles.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>J16 shop, on the billing stand-in.</summary>
public class ShopTests
{
	/// <summary>
	/// These fields are set by LoadShop's builder and read afterwards. Each test loads the shop
	/// once, so they always refer to that test's scene.
	/// </summary>
	GameObject waiting, failed, notSupported;
	Text waitingText, failedText, notSupportedText, storeLog;
	JwBuyDiamondsPanel[] panels;
	JwShop_ShowProductPanels shop;
	JwGoogleIABUIManager manager;

	JwBuyDiamondsPanel Panel(string name)
	{
		JwBuyDiamondsPanel panel = Game.Object(name).AddComponent<JwBuyDiamondsPanel>();
		panel.diamondNumberDisplay = panel.gameObject.AddComponent<Text>();
		panel.productImageDisplay = panel.gameObject.AddComponent<Image>();
		panel.buyButton = panel.gameObject.AddComponent<Button>();
		// The price Text sits on its own object because the panel's own Text shows the diamond
		// count.
		panel.priceDisplay = Game.Object(name + "Price").AddComponent<Text>();
		return panel;
	}

	void LoadShop()
	{
		Game.Load("Shop", () =>
		{
			Game.Object("GameController", "GameController").AddComponent<JwPlayerVariables>();
			JwPopupPleaseWaitForServer wait = Game.Object("Wait").AddComponent<JwPopupPleaseWaitForServer>();
			waiting = wait.popup = Game.Object("WaitPopup");
			waitingText = wait.waitingMessage = waiting.AddComponent<Text>();
			JwPopupSomethingFailed failure = Game.Object("Failure").AddComponent<JwPopupSomethingFailed>();
			failed = failure.popup = Game.Object("FailurePopup");
			failedText = failure.message = failed.AddComponent<Text>();
			JwPopupBillingNotSupportet noBilling = Game.Object("NoBilling").AddComponent<JwPopupBillingNotSupportet>();
			notSupported = noBilling.Popup = Game.Object("NoBillingPopup");
			notSupportedText = noBilling.ErrorMessageDisplay = notSupported.AddComponent<Text>();
			storeLog = Game.Object("StoreLog").AddComponent<Text>();
			storeLog.gameObject.AddComponent<JwWritePlayStoreInfoOnScreen>();
			shop = Game.Object("Panels").AddComponent<JwShop_ShowProductPanels>();
			panels = new[] { shop.buyPanel_27D = Panel("27"), shop.buyPanel_68D = Panel("68"), shop.buyPanel_138D = Panel("138") };
			// Only the 68 panel's button is wired, so the click test uses that panel.
			panels[1].buyButton.onClick.AddListener(panels[1].LetsBuyMyOwnSKU);
			manager = Game.Object("Manager").AddComponent<JwGoogleIABUIManager>();
			Game.Object("Start").AddComponent<JwOnShopStart>();
		});
		Game.Frames(1);
		// The wait popup is up after one frame, and the two frames after it let the product search
		// finish.
		Assert.True(waiting.activeSelf);
		Game.Frames(2);
	}

	static void Offer()
	{
		// Prices are passed through as strings, so a comma decimal shows exactly as written.
		GooglePlayStore.addProduct("bundle_of_27_diamonds", "27 Diamonds", "0,99 €", "A handful");
		GooglePlayStore.addProduct("bundle_of_68_diamonds", "68 Diamonds", "1,99 €", "A bag");
		GooglePlayStore.addProduct("bundle_of_138_diamonds", "138 Diamonds", "3,49 €", "A chest");
	}

	[Fact]
	public void J16_TheShopOffersTheBundlesAndOnlyAPaidPurchaseAddsDiamonds()
	{
		Game.NewRun();
		Offer();
		LoadShop();
		Assert.False(waiting.activeSelf);
		Assert.Equal("Searching for products, please wait...", waitingText.text);
		Assert.All(panels, panel => Assert.True(panel.gameObject.activeSelf));
		Assert.Equal("68", panels[1].diamondNumberDisplay.text);
		Assert.Equal("1,99 €", panels[1].priceDisplay.text);
		Assert.False(failed.activeSelf);

		// answerPaid is still false, so the purchase fails. The failure popup shows and the
		// diamonds stay at the fresh install's 5.
		panels[1].buyButton.onClick.Invoke();
		Game.Frames(1);
		Assert.True(failed.activeSelf);
		Assert.StartsWith("Sorry, the purchase failed and did not happen.", failedText.text);
		Assert.Equal(5, JwPlayerVariables.diamondsCurrently);
		// A purchase hides the panels while it runs, and two frames later they are all back.
		shop.Purchase_BundleOf68Diamonds();
		Assert.False(panels[0].gameObject.activeSelf);
		Game.Frames(2);
		Assert.All(panels, panel => Assert.True(panel.gameObject.activeSelf));

		// With payment answered, the 138 bundle on top of 5 gives 143, and the 27 bundle then
		// gives 170.
		GooglePlayStore.answerPaid = true;
		shop.Purchase_BundleOf138Diamonds();
		Game.Frames(3);
		Assert.Equal(143, JwPlayerVariables.diamondsCurrently);
		Assert.Contains("consumePurchaseSucceededEvent: <GooglePurchase> productId: bundle_of_138_diamonds", storeLog.text);
		Assert.True(panels[2].gameObject.activeSelf);
		shop.Purchase_BundleOf27Diamonds();
		Game.Frames(3);
		Assert.Equal(170, JwPlayerVariables.diamondsCurrently);
		Assert.Contains("consumePurchaseSucceededEvent: <GooglePurchase> productId: bundle_of_27_diamonds", storeLog.text);
	}

	[Fact]
	public void WithoutAStoreTheShopSaysSoAndTheManagersButtonsReachTheStore()
	{
		Game.NewRun();
		Offer();
		// This is set before LoadShop so the shop starts on a device without a store.
		GooglePlayStore.deviceHasNoStore = true;
		LoadShop();
		Assert.True(notSupported.activeSelf);
		Assert.Contains("no Play Store", notSupportedText.text);
		Assert.False(waiting.activeSelf);
		Assert.All(panels, panel => Assert.False(panel.gameObject.activeSelf));

		GooglePlayStore.deviceHasNoStore = false;
		// With the store back, initializing again hides the popup. The manager's buttons then
		// query the store, buy an unknown item and consume a bundle, and each reports through the
		// store log or the failure popup.
		manager.InitializeIAB();
		Game.Frames(1);
		Assert.False(notSupported.activeSelf);
		manager.QueryInventory();
		Game.Frames(1);
		Assert.Contains("'27 Diamonds' for 0,99 €", storeLog.text);
		manager.Purchase_NonExistantItem();
		Game.Frames(1);
		Assert.Contains("i_do_not_exist", failedText.text);
		manager.Consume_TestBundleOf10Diamonds();
		Game.Frames(1);
		Assert.Contains("consumePurchaseFailed", failedText.text);
	}
}
