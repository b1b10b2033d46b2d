/*
 * Shows the diamond-offer popup when the shared screen-change conditions report that the user
 * needs diamonds. It hides the popup again when a Supersonic video ends or pays its reward. Start
 * hides the window and caches the conditions object.
 */
using UnityEngine;
using SupersonicAds;

public class Jw_PopupWantDiamonds_Presentation : Jw_Popup_Presentation
{
	//REFS

	// Specific references
	JwScreenChangeConditions screenChangeConditions;



	////////////////////////////
	//// MONOBEHAVIOURS
	///////////////////////////

	void Start(){
		popupWindow.SetActive(false);//can't be seen at 1st
		this.screenChangeConditions = JwScreenChangeConditions.current;
	}

	void OnEnable(){
		// Handlers are added here and removed in OnDisable, so a disabled popup reacts to no video
		// events.
		SupersonicEvents.onVideoEndEvent += VideoEndEvent;
		SupersonicEvents.onRewardedVideoAdRewardedEvent += RewardedVideoAdRewardedEvent;
	}

	void OnDisable(){
		SupersonicEvents.onVideoEndEvent -= VideoEndEvent;
		SupersonicEvents.onRewardedVideoAdRewardedEvent -= RewardedVideoAdRewardedEvent;
	}



	////////////////////////////
	//// EXTERNAL EVENTS
	///////////////////////////

	public void ShowPopupIfSensible(){
		// Calling this before Start has cached screenChangeConditions throws a
		// NullReferenceException.
		if( this.screenChangeConditions.userNeedsDiamonds() ){
			Debug.Log(GetType().Name + ".ShowPopupIfSensible() was called :-). screenChangeConditions.userNeedsDiamonds() == true. Trying to open window.");
			popupWindow.SetActive(true);
		}else{
			Debug.Log(GetType().Name + ".ShowPopupIfSensible() was called :-). screenChangeConditions.userNeedsDiamonds() == false.");
		}
	}

	void VideoEndEvent(){
		popupWindow.SetActive(false);
	}

	public void RewardedVideoAdRewardedEvent(SupersonicPlacement placement){
		popupWindow.SetActive(false);
	}
}
