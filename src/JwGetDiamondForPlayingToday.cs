/*
 * Grants one diamond with a popup on the first start of a new calendar day, then records now as
 * the last login. Update shows the popup from startTime seconds after load until closePopup is
 * called, and adds the diamond only once.
 */
using System;
using UnityEngine;

public class JwGetDiamondForPlayingToday : MonoBehaviour 
{
	private bool willBeShown = false;
	private bool hasBeenClosed = false;
	private bool diamondsHaveBeenAdded = false;
	public GameObject popup;
	public float startTime = 0.2f;
	void Start () 
	{
		DateTime today = DateTime.Now.Date;
		DateTime lastLogin = JwPlayerVariables.dateOfLastLogin;
		Debug.Log("today: " + today + ", lastLogin: " + lastLogin + ", today.DayOfYear = " + today.DayOfYear + ", lastLogin.DayOfYear = " + lastLogin.DayOfYear);
		// Day of year alone fails across a new year, for example a last login on day 365 and today
		// on day 1, so the year comparison covers that case.
		if (today.DayOfYear > lastLogin.DayOfYear || today.Year > lastLogin.Year)
		{
			willBeShown = true;
		}
		JwPlayerVariables.dateOfLastLogin = System.DateTime.Now;
		Debug.Log(" Now, JwPlayerVariables.dateOfLastLogin = " + JwPlayerVariables.dateOfLastLogin);
		popup.SetActive(false);
	}
	void Update () 
	{
		if (Time.timeSinceLevelLoad >= startTime && willBeShown && !hasBeenClosed)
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
	public void closePopup()
	{
		Debug.Log("Closing Popup.");
		hasBeenClosed = true;
		popup.SetActive(false);
	}
}
