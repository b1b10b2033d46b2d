/*
 * Shows a popup and grants one diamond when the bride's and groom's hearts total at least 6. From
 * startTime seconds after scene load, Update keeps the popup active every frame and adds the
 * diamond only once.
 */
using UnityEngine;

public class JwGetDiamondForFullHearts : MonoBehaviour 
{
	private bool willBeShown = false;
	private bool diamondsHaveBeenAdded = false;
	public GameObject popup;
	public float startTime = 5.9f;
	void Start () 
	{
		if (JwWedding.currentWedding.brideData.calculateHearts() + JwWedding.currentWedding.groomData.calculateHearts() >= 6)
		{
			willBeShown = true;
		}
		popup.SetActive(false);
	}
	void Update () 
	{
		if (Time.timeSinceLevelLoad >= startTime && willBeShown)
		{
			popup.SetActive(true);
			if (!diamondsHaveBeenAdded)
			{
				Debug.Log("I will add some Diamonds. I do have now " + JwPlayerVariables.diamondsCurrently + " Diamonds.");
				JwPlayerVariables.diamondsCurrently++;
				Debug.Log("added some Diamonds. I do have now " + JwPlayerVariables.diamondsCurrently + " Diamonds.");
				diamondsHaveBeenAdded = true;
			}
		}
	}
}
