// Stand-in for the Google Play in-app billing plug-in. The store knows only the products the host adds
// (GooglePlayStore, the host part) and answers every purchase unpaid, unless a test's own call sets it to pay.
// As from the native plug-in, its events reach the game at the start of the next frame.
using System;
using System.Collections.Generic;
using System.Linq;

public class GoogleSkuInfo
{
	public string productId { get; internal set; }
	public string title { get; internal set; }
	public string price { get; internal set; }
	public string description { get; internal set; }
}

public class GooglePurchase
{
	public string productId { get; internal set; }
	public override string ToString() { return "<GooglePurchase> productId: " + productId; }
}

public static class GoogleIABManager
{
	public static event Action billingSupportedEvent;
	public static event Action<string> billingNotSupportedEvent;
	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static event Action<string> queryInventoryFailedEvent;
	public static event Action<string, string> purchaseCompleteAwaitingVerificationEvent;
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string, int> purchaseFailedEvent;
	public static event Action<GooglePurchase> consumePurchaseSucceededEvent;
	public static event Action<string> consumePurchaseFailedEvent;

	internal static void billingSupported(string notSupportedMessage)
	{
		UnityEngine.Scene.pluginMessages.Add(() =>
		{
			if (notSupportedMessage == null) billingSupportedEvent?.Invoke();
			else billingNotSupportedEvent?.Invoke(notSupportedMessage);
		});
	}
	internal static void queryInventoryDone(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus, string error)
	{
		UnityEngine.Scene.pluginMessages.Add(() =>
		{
			if (error == null) queryInventorySucceededEvent?.Invoke(purchases, skus);
			else queryInventoryFailedEvent?.Invoke(error);
		});
	}
	internal static void purchaseDone(GooglePurchase purchase, string error, int response)
	{
		UnityEngine.Scene.pluginMessages.Add(() =>
		{
			if (error != null) purchaseFailedEvent?.Invoke(error, response);
			else
			{
				purchaseCompleteAwaitingVerificationEvent?.Invoke("{\"productId\":\"" + purchase.productId + "\"}", string.Empty);
				purchaseSucceededEvent?.Invoke(purchase);
			}
		});
	}
	internal static void consumeDone(GooglePurchase purchase, string error)
	{
		UnityEngine.Scene.pluginMessages.Add(() =>
		{
			if (error == null) consumePurchaseSucceededEvent?.Invoke(purchase);
			else consumePurchaseFailedEvent?.Invoke(error);
		});
	}
}

public static class GoogleIAB
{
	internal static bool initialized;

	/// <summary>Billing is not supported with an empty key or on a device without a store.</summary>
	public static void init(string publicKey)
	{
		string problem = string.IsNullOrEmpty(publicKey) ? "Billing not supported: the public key is empty."
			: GooglePlayStore.deviceHasNoStore ? "Billing not supported: this device has no Play Store." : null;
		initialized = problem == null;
		GoogleIABManager.billingSupported(problem);
	}

	/// <summary>The owned purchases and the known products among the skus.</summary>
	public static void queryInventory(string[] skus)
	{
		if (!initialized) { GoogleIABManager.queryInventoryDone(null, null, "Billing has not been initialized."); return; }
		GoogleIABManager.queryInventoryDone(
			GooglePlayStore.owned.Where(skus.Contains).Select(id => new GooglePurchase { productId = id }).ToList(),
			GooglePlayStore.products.Where(p => skus.Contains(p.productId)).ToList(), null);
	}

	public static void purchaseProduct(string sku)
	{
		if (!initialized) GoogleIABManager.purchaseDone(null, "Billing has not been initialized.", 3);
		else if (!GooglePlayStore.products.Any(p => p.productId == sku)) GoogleIABManager.purchaseDone(null, "Item unavailable: " + sku, 4);
		else if (!GooglePlayStore.answerPaid) GoogleIABManager.purchaseDone(null, "The purchase of " + sku + " was not paid.", 1);
		else
		{
			GooglePlayStore.owned.Add(sku);
			GoogleIABManager.purchaseDone(new GooglePurchase { productId = sku }, null, 0);
		}
	}

	public static void consumeProduct(string sku)
	{
		if (GooglePlayStore.owned.Remove(sku)) GoogleIABManager.consumeDone(new GooglePurchase { productId = sku }, null);
		else GoogleIABManager.consumeDone(null, "Item not owned: " + sku);
	}
}

/// <summary>HOST PART of the billing stand-in: the store behind it. Used by example/ and tests/ only.</summary>
public static class GooglePlayStore
{
	internal static readonly List<GoogleSkuInfo> products = new List<GoogleSkuInfo>();
	internal static readonly List<string> owned = new List<string>();
	public static bool deviceHasNoStore;
	/// <summary>False: every purchase is answered unpaid. Only a test's own call sets it.</summary>
	public static bool answerPaid;

	public static void addProduct(string productId, string title, string price, string description)
	{
		products.Add(new GoogleSkuInfo { productId = productId, title = title, price = price, description = description });
	}

	public static void clear() { products.Clear(); owned.Clear(); GoogleIAB.initialized = false; deviceHasNoStore = false; answerPaid = false; }
}
