/*
 * Each frame writes into this object's Text either the live diamond count or the calculator's
 * remaining diamonds, chosen by showLiveScore.
 */
using UnityEngine;

public class JwShowPlayersDiamonds : MonoBehaviour
{
	public bool showLiveScore;
	public JwRemainingBudgetCalculator remainingDiamondsCalculator;
	
	void Update()
	{
		var thisText = gameObject.GetComponent<UnityEngine.UI.Text>();
		if (showLiveScore) {
			thisText.text = "" + JwPlayerVariables.diamondsCurrently;
		} else {
			thisText.text = "" + remainingDiamondsCalculator.remainingDiamonds();
		}
	}
}
