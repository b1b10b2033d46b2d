/*
 * Trades one diamond for 5000 added to the current wedding's budget, and logs an error without
 * changing anything when the player has no diamonds.
 */
using UnityEngine;

public class JwExchangeDiamondForBudget : MonoBehaviour {

	public void exchangeDiamondForBudget() {
		if (JwPlayerVariables.diamondsCurrently <= 0) {
			Debug.LogError("JwExchangeDiamondForBudget.exchangeDiamondForBudget(): there are not enough diamonds here!");
			return;
		}
		
		JwWedding.currentWedding.budget = JwWedding.currentWedding.budget + 5000;
		
		JwPlayerVariables.diamondsCurrently--;
		
	}
	
}
