/*
 * Collects the checks a screen-change button can require: time since the level loaded, enough
 * money and diamonds, and a chosen item, each switched on by its own flag. One instance acts as
 * current, either set in its Awake or added to the GameController-tagged object on first access.
 * Price checks use remainingBudget and its include flags.
 */
using UnityEngine;

public class JwScreenChangeConditions : MonoBehaviour {

	static private JwScreenChangeConditions _current;

	public bool testIfItemIsCheapEnough;
	public bool testIfEnoughTimeHasGoneBy;
	public float timeToWaitAfterLevelLoad;
	public bool testIfUserBoughtAnItem;

	public JwRemainingBudgetCalculator remainingBudget = new JwRemainingBudgetCalculator();

	static public JwScreenChangeConditions current {
		// When no instance has woken yet, one is added to the GameController-tagged object; its
		// Awake also sets _current, and the getter then stores that same component.
		get { if (_current == null) {
			GameObject go = GameObject.FindGameObjectWithTag("GameController");
			_current = go.AddComponent<JwScreenChangeConditions>();
		}
						return _current;
		}
	}
	
	void Awake()
	{
		// The last instance to wake replaces any earlier one as current.
		_current = this;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//
	// Methods
	//
	/// <summary>
	/// Checks if all Conditions a screenChangeButton might check for are fulfilled
	/// </summary>
	/// <returns><c>true</c> if the controll may continue to the next screen; otherwise, <c>false</c>.</returns>
	public bool mayContinueToNextScreen (){
		// Checks run in order and the first enabled one that fails returns false; for example,
		// with the time check on, one second after load and two required, it returns false before
		// any budget is computed.
		if(testIfEnoughTimeHasGoneBy && !enoughTimeHasGoneBy()) { return false; }
		if(testIfItemIsCheapEnough && !userHasEnoughBudgetForItem()) { return false; }
		if(testIfItemIsCheapEnough && !userHasEnoughDiamondsForItem()) { return false; }
		if(testIfUserBoughtAnItem && !userBoughtAnItem()) { return false; }
		return true;
	}

	public bool userNeedsDiamonds(){
		if(testIfItemIsCheapEnough && !userHasEnoughDiamondsForItem()) { return true; }
		return false;
	}

	public bool userNeedsBudgetAndCouldGiveDiamonds(){
		// True only when the price check is on, the money falls short, and at least one diamond
		// would remain after the included diamond prices.
		if(testIfItemIsCheapEnough && !userHasEnoughBudgetForItem() && remainingBudget.remainingDiamonds() > 0) { return true; }
		return false;
	}

	private bool enoughTimeHasGoneBy ()
	{
		// The comparison is strict, so exactly at the wait time still counts as too early.
		if(Time.timeSinceLevelLoad > timeToWaitAfterLevelLoad){  return true;  }
		return false;
	}

	private bool userHasEnoughBudgetForItem ()
	{
		// Zero remaining counts as affordable; only a negative result fails.
		if(remainingBudget.remainingBudget() < 0 ) { return false; }
		return true;
	}

	private bool userHasEnoughDiamondsForItem ()
	{
		if(remainingBudget.remainingDiamonds() < 0 ) { return false; }
		return true;
	}

	private bool userBoughtAnItem ()
	{
		GameObject         gameController    = GameObject.FindGameObjectWithTag("GameController");
		JwCurrentSelectedItem currentSelection = gameController.GetComponent<JwCurrentSelectedItem>();
		JwSerializableWeddingItem item = currentSelection.selectedItem;
		
		// Both the shared none item and any item that reports itself as a null object count as
		// nothing bought.
		if(item == JwSerializableWeddingItem.none) {  return false;  }
		if(item.IsNullObject()) { return false; }
		
		return true;
	}
}
