/*
 * After a first-time win of a level, announces the dress, cook or location unlocked on that level.
 * Start picks the item, and Update then runs a delayed popup that fills in the icon and text once
 * timeToWaitTillPopup seconds have passed since the scene loaded.
 */
using UnityEngine;
using UnityEngine.UI;

public class JwPopupNewItemForPlayer : MonoBehaviour
{
	public GameObject popup;
	public Text message;
	public Image itemIcon;
	
	private JwSerializableWeddingItem item;
	
	public float timeToWaitTillPopup = 1.5f;
	protected bool popingUpIsDone = false;
	
	void Start ()
	{
		popup.SetActive(false);
		item = JwSerializableWeddingItem.none;
		int levelCurrentlyPlayed = JwPlayerVariables.levelCurrentlyPlayed;
		// A level below the highest finished one counts as a replay and leaves item as none, so
		// Update does nothing.
		if (JwPlayerVariables.levelCurrentlyPlayed < JwPlayerVariables.highestFinishedLevel)
		{
			return; // because this wedding is a repeat-wedding - we wont show a popup.
		}
		bool foundAnItem = false;
		// check if there is one at this level
		JwSerializableWeddingItem currentItem;
		currentItem = JwGameData.DressByLevelNumber(levelCurrentlyPlayed);
		if (!currentItem.IsNullObject())
		{
			if(foundAnItem)
			{
				Debug.LogError("Found more than one weddingItem to do a popup for. But I can only display one popup! The items are: " + item.name + " & " + currentItem.name + ".");
			}
			item = currentItem;
			foundAnItem = true;
		}
		// Checks run dress, cook, location, and each match overwrites item, so with several
		// matches the last one wins and an error is logged.
		currentItem = JwGameData.CookByLevelNumber(levelCurrentlyPlayed);
		if (!currentItem.IsNullObject())
		{
			if(foundAnItem)
			{
				Debug.LogError("Found more than one weddingItem to do a popup for. But I can only display one popup! The items are: " + item.name + " & " + currentItem.name + ".");
			}
			item = currentItem;
			foundAnItem = true;
		}
		currentItem = JwGameData.LocationByLevelNumber(levelCurrentlyPlayed);
		if (!currentItem.IsNullObject())
		{
			if(foundAnItem)
			{
				Debug.LogError("Found more than one weddingItem to do a popup for. But I can only display one popup! The items are: " + item.name + " & " + currentItem.name + ".");
			}
			item = currentItem;
			foundAnItem = true;
		}
	}

	void Update ()
	{
		if(item.IsNullObject())
		{
			return;
		}
		updateDelayedPopup();
	}
	protected void updateDelayedPopup()
	{
		if (popingUpIsDone)
		{
			return;
		}
		// Until the delay passes, the popup is forced hidden every frame; once it is shown,
		// popingUpIsDone stops further updates, so closePopup keeps it hidden.
		if (Time.timeSinceLevelLoad < timeToWaitTillPopup) 
		{
			popup.SetActive(false);
		}
		if (Time.timeSinceLevelLoad >= timeToWaitTillPopup) 
		{
			popup.SetActive(true);
			itemIcon.sprite = item.icon;
			message.text = item.playerGetsThis.ToString() + item.longName.ToString();
			
			popingUpIsDone = true;
			
		}
	}
	public void closePopup()
	{
		popup.SetActive(false);
	}
}
