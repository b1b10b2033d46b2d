/*
 * Each frame shows the calculator's remaining budget in the Text on this same GameObject.
 */
using UnityEngine;

public class JwShowCurrentBudget : MonoBehaviour
{
	public JwRemainingBudgetCalculator remainingBudgetCalculator;

	void Update()
	{
		UnityEngine.UI.Text thisText = this.gameObject.GetComponent<UnityEngine.UI.Text>();
		thisText.text = string.Empty + remainingBudgetCalculator.remainingBudget();
 	}
}
