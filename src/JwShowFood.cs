/*
 * Shows this object only when the current wedding cook's quality for its food type equals the
 * configured quality. Any food type other than cake or meat uses the vegetables quality.
 */
using UnityEngine;

public class JwShowFood : MonoBehaviour 
{

	public CookingQuality quality;
	
	public FoodType foodType;

	private void Start()
	{
		CookingQuality usedQuality;
		switch (foodType)
		{
			case FoodType.cake:
				usedQuality = JwWedding.currentWedding.cook.cake;
				break;
			case FoodType.meat:
				usedQuality = JwWedding.currentWedding.cook.meat;
				break;
			default:
				usedQuality = JwWedding.currentWedding.cook.vegetables;
				break;
		}
		
		if (usedQuality == quality)
		{
			this.gameObject.SetActive(true);
		}
		else
		{
			this.gameObject.SetActive(false);
		}
	}

}
