/*
 * Subtracts the prices of the items whose include flags are set, either from the current wedding's
 * budget or, as diamond prices, from the player's diamonds. A negative result means the included
 * items cost more than is available.
 */
using UnityEngine;

[System.Serializable]
public class JwRemainingBudgetCalculator {

	public bool includeDress;
	public bool includeLocation;
	public bool includeCook;
	
	public int remainingBudget(){
		int budget = JwWedding.currentWedding.budget;
		if(includeDress)    { budget -= JwWedding.currentWedding.brideData.dress.price;}
		// A null location is skipped, so no chosen location costs nothing; for example, budget
		// 1000 with a dress at 400 and a cook at 300 included leaves 300.
		if(includeLocation  && JwWedding.currentWedding.location != null)   { budget -= JwWedding.currentWedding.location.price; }
		if(includeCook)     { budget -= JwWedding.currentWedding.cook.price; }
		return budget;
	}

	public int remainingDiamonds(){
		int diamonds = JwPlayerVariables.diamondsCurrently;
		if(includeDress)    { diamonds -= JwWedding.currentWedding.brideData.dress.diamondPrice; }
		if(includeLocation  && JwWedding.currentWedding.location != null)   { diamonds -= JwWedding.currentWedding.location.diamondPrice; }
		if(includeCook)     { diamonds -= JwWedding.currentWedding.cook.diamondPrice; }
		return diamonds;
	}
}
