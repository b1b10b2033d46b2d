/*
 * Shows one store product: setting sku stores it and writes its price, and LetsBuyMyOwnSKU starts
 * a purchase for that product's id.
 */
using UnityEngine;
using UnityEngine.UI;

public class JwBuyDiamondsPanel : MonoBehaviour {
	
	private GoogleSkuInfo _sku;

	public Text diamondNumberDisplay;
	public Image productImageDisplay;
	public Button buyButton;
	public Text priceDisplay;

	public GoogleSkuInfo sku {
		set {
			_sku = value;
			priceDisplay.text = _sku.price;		
			}
		}

	public void LetsBuyMyOwnSKU() {
		GoogleIAB.purchaseProduct(_sku.productId);
		}
}
