/*
 * Extends the map icon with a saved heart count label, a delayed reveal and a click that starts a
 * level. Start reads the count for _level from PlayerPrefs, so setItemAndImageByLevel must run
 * first; the label shows only for finished levels from 1 up. With the popup flag set, the empty
 * sprite shows until the wait time passes, then the reached sprite with one sound and the label. A
 * click accepts levels from 1 to one past the highest finished one, records it as current and
 * loads the next screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class JwMapLevelIconForProgressionMap : JwMapLevelIcon {
	public bool popupAfterXSeconds;
	public float timeToWaitTillPopup = 1.2f;
	public Text IndicatorForNumberOfHearts;
	
	protected bool audioHasBeenPlayed;
	public void Start() {
		setIndicatorFoNumberOfHearts();
	}
	
	protected void setIndicatorFoNumberOfHearts() {
		
		int numberOfHearts = 0;
		if(PlayerPrefs.HasKey("heartsAtStep" + _level)) {
			numberOfHearts = PlayerPrefs.GetInt("heartsAtStep" + _level);
		}
		else if(_level <= JwPlayerVariables.highestFinishedLevel && _level > 0) {
			Debug.LogError("There seems to be no Key in the PlayerPrefs named 'heartsAtStep"
			               + _level + "'. But it seems like we already reached level " + JwPlayerVariables.highestFinishedLevel + ".");
		}
		IndicatorForNumberOfHearts.text= numberOfHearts + string.Empty; //number as string
        
		if(level > JwPlayerVariables.highestFinishedLevel) {
			IndicatorForNumberOfHearts.gameObject.SetActive(false);
		}
		else if (level < 1) { //this is the level for the beginning states!
			IndicatorForNumberOfHearts.gameObject.SetActive(false);
		}
		else {
			IndicatorForNumberOfHearts.gameObject.SetActive(true);
		}
	}
	
	public void Update() {
		updateDelayedPopup();
	}
	public void updateDelayedPopup() {
		
		if(!popupAfterXSeconds) return;
		
		if(Time.timeSinceLevelLoad < timeToWaitTillPopup) {
			setIconAndSize(levelIsActive: false);
		}
		if(Time.timeSinceLevelLoad >= timeToWaitTillPopup) {
			setIconAndSize(levelIsActive: true);
			if(!audioHasBeenPlayed) {
				GetComponent<AudioSource>().Play();
				IndicatorForNumberOfHearts.gameObject.SetActive(true);
				audioHasBeenPlayed = true;
			}
		}
	}
	
	public void onClickStartRightWedding() {
		
		if(_level < 1) return;
		if(_level > JwPlayerVariables.highestFinishedLevel+1) return;
		Debug.Log("JwMapLeveliconForProgressionMap.onClickStartRightWedding(): I was clicked and I would start the wedding number " + _level + ".");
		
		JwPlayerVariables.levelCurrentlyPlayed = _level;
		GameObject.FindGameObjectWithTag("GameController").GetComponent<JwChangeScreen>().loadNextScreen();
		
	}
}
