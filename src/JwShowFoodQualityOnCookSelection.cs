/*
 * Shows or hides one quality bar through its CanvasGroup alpha when an item is picked in the cook
 * list. The bar is visible when the cook reaches this bar's level for the configured food type,
 * and hidden for lower levels and for non-cook items. The event subscription lasts from enable to
 * disable.
 */
using UnityEngine;
using UnityEngine.UI;

public class JwShowFoodQualityOnCookSelection : MonoBehaviour {

	public CookingQuality thisBarIndicatesQualityOfLevel;
	public FoodType       foodTypeToCheckFor;

	void OnEnable ()
	{
		JwFillUiScrollListWithCooks.didSelectWeddingItem += didSelectWeddingItem;
	}
	
	void OnDisable ()
	{
		JwFillUiScrollListWithCooks.didSelectWeddingItem -= didSelectWeddingItem;
	}
	
	void didSelectWeddingItem (JwSerializableWeddingItem item)
	{
		if(item is JwCook) {
			didSelectCook(item as JwCook);
		} else {
			itemIsWrongClass();
		}
	}
	
	void didSelectCook (JwCook cook)
	{

		if (foodIsGoodEnough(cook)) { 
			this.GetComponent<CanvasGroup>().alpha = 1;
		} else {
			this.GetComponent<CanvasGroup>().alpha = 0;
		}
	}

	/// <summary>
	/// Compares enum order, so the enum values must rise with quality.
	/// </summary>
	private bool foodIsGoodEnough(JwCook cook){
		// A food type that matches none of the three checks passes, so the bar shows for every
		// cook; a meat bar hides only when cook.meat is below its level.
		if (foodTypeToCheckFor == FoodType.cake && 
		    cook.cake       < thisBarIndicatesQualityOfLevel ) 		{ return false; }
		if (foodTypeToCheckFor == FoodType.meat && 
		    cook.meat       < thisBarIndicatesQualityOfLevel ) 		{ return false; }
		if (foodTypeToCheckFor == FoodType.vegetables && 
		    cook.vegetables < thisBarIndicatesQualityOfLevel ) 		{ return false; }
		return true;
	}
	
	void itemIsWrongClass ()
	{
		this.GetComponent<CanvasGroup>().alpha = 0;
	}
}
