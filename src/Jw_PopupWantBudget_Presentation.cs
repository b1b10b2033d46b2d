/*
 * Keeps the popup hidden at start. When ShowPopupIfSensible is called, it opens the popup only if
 * the screen conditions say the user needs budget and could give diamonds, and it logs the outcome
 * either way.
 */
using UnityEngine;

public class Jw_PopupWantBudget_Presentation : Jw_Popup_Presentation {
	
	private JwScreenChangeConditions screenChangeConditions;

	// Use this for initialization
	void Start () {
		popupWindow.SetActive(false);
		screenChangeConditions = JwScreenChangeConditions.current;
	}

	public void ShowPopupIfSensible() {
		if (screenChangeConditions.userNeedsBudgetAndCouldGiveDiamonds()) {
			Debug.Log(this.GetType().Name + ".ShowPopupIfSensible() was called :-). screenChangeConditions.userNeedsBudgetAndCouldGiveDiamonds() == true.");
			popupWindow.SetActive(true);
		} else {
			Debug.Log(this.GetType().Name + ".ShowPopupIfSensible() was called :-). screenChangeConditions.userNeedsBudgetAndCouldGiveDiamonds() == false.");
		}
	}

}
