/*
 * Checks the rules behind the wedding screens without their full scenes: how a wish turns its
 * checks into a score, how levels map to positions, how the end screen treats levels, how the
 * remaining budget and diamonds are counted, and which gates hold the next button. Each test sets
 * the shared static state (JwWedding.currentWedding, JwPlayerVariables) through Game helpers,
 * changes one field at a time and reads the result back, so the order of the steps inside a test
 * matters.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules that the wedding screens rest on.</summary>
public class WeddingRuleTests
{
	/// <summary>
	/// Builds a wish named "wish" whose neccessaryChecks are the given checks, so each assertion
	/// varies only the checks.
	/// </summary>
	static JwWish Wish(JwWeddingChecks checks) { return new JwWish { name = "wish", neccessaryChecks = checks }; }

	[Fact]
	public void AWishScoresTheAverageOfItsChecksAndNothingWithoutChecksOrLocation()
	{
		Game.Wedding(0, 1);
		JwWedding wedding = JwWedding.currentWedding;
		// Before any location is set, even a single check scores 0 and the log must say there was
		// no location.
		Assert.Contains("There was no location", Game.Log(() => Assert.Equal(0f, Wish(new JwWeddingChecks { sun = true }).calculateHearts())));
		wedding.location = WeddingScenes.locations[0];
		wedding.cook = WeddingScenes.cooks[1];
		wedding.brideData.dress = WeddingScenes.dresses[0];
		// With a location, a cook and a dress in place, the score is the mean over the set checks:
		// here one of the two is met, giving 0.5.
		Assert.Equal(0.5f, Wish(new JwWeddingChecks { sun = true, roof = true }).calculateHearts());
		// The expected mean of the two food checks is 2/3, compared to four decimal places because
		// it is a float.
		Assert.Equal(2f / 3f, Wish(new JwWeddingChecks { foodMeat = true, foodCake = true }).calculateHearts(), 4);
		Assert.Equal(1f, Wish(new JwWeddingChecks { brideCutALine = true }).calculateHearts());
		// A wish with no checks scores 0 and logs that it had no conditions, rather than averaging
		// over zero checks.
		Assert.Contains("This wish had no conditions!", Game.Log(() => Assert.Equal(0f, Wish(new JwWeddingChecks()).calculateHearts())));
	}

	[Fact]
	public void AKeyLevelSitsOnItsPositionAndALevelBetweenBlendsTheSegmentsAround()
	{
		Game.Wedding(0, 1);
		Application.LoadLevel("BetweenWeddingsScreen");
		// Level 5 is a key level, so it sits exactly on its stored map position.
		Assert.Equal(new Vector2(0.5f, 0.3f), JwGameData.levelMapPositionByNumberAdvanced(5));
		// Level 7 lies between key levels, so its position is blended from the path segments
		// around it, here (0.45024, 0.42288) to four places.
		Vector2 between = JwGameData.levelMapPositionByNumberAdvanced(7);
		Assert.Equal(0.45024f, between.x, 4);
		Assert.Equal(0.42288f, between.y, 4);
	}

	[Fact]
	public void EndingAReplayOrAnUnreachableLevelKeepsTheHighestLevel()
	{
		Game.NewRun();
		JwPlayerVariables.highestFinishedLevel = 3;
		// Builds a scene holding only a GameController with the end screen component, so
		// onEndOfScreen runs without the real end scene.
		Game.Load("End", () => Game.Object("GameController", "GameController").AddComponent<JwEndScreenWedding>());
		JwEndScreenWedding end = GameObject.Find("GameController").GetComponent<JwEndScreenWedding>();
		// Level 2 replays a finished level and level 5 lies beyond the next one after the highest
		// finished level 3.
		foreach (int level in new[] { 2, 5 })
		{
			JwPlayerVariables.levelCurrentlyPlayed = level;
			// Fresh empty wishes are set on both sides before each run of onEndOfScreen.
			JwWedding.currentWedding.brideData.bigWish = JwWedding.currentWedding.brideData.smallWish = new JwWish();
			JwWedding.currentWedding.groomData.bigWish = JwWedding.currentWedding.groomData.smallWish = new JwWish();
			string log = Game.Log(end.onEndOfScreen);
			Assert.Equal(3, JwPlayerVariables.highestFinishedLevel);
			// Only level 5 logs "unreachable case", yet in both cases the highest finished level
			// stays 3.
			Assert.Equal(level == 5, log.Contains("unreachable case"));
		}
		// Both endings count as weddings done, giving 2.
		Assert.Equal(2, JwPlayerVariables.weddingsDoneSinceGameStart);
	}

	[Fact]
	public void TheRemainingBudgetAndDiamondsSubtractTheCountedItems()
	{
		Game.Wedding(0, 1);
		JwWedding wedding = JwWedding.currentWedding;
		wedding.budget = 10000;
		wedding.cook = WeddingScenes.cooks[5];
		wedding.brideData.dress = WeddingScenes.dresses[2];
		JwRemainingBudgetCalculator all = new JwRemainingBudgetCalculator { includeCook = true, includeDress = true, includeLocation = true };
		// The first result counts the cook, the dress and the starting location against the 10000
		// budget.
		Assert.Equal(5500, all.remainingBudget());
		Assert.Equal(3, all.remainingDiamonds());
		wedding.location = WeddingScenes.locations[2];
		// Putting in locations[2] lowers the remainder by 2500, and the diamond count drops from 3
		// to 2.
		Assert.Equal(3000, all.remainingBudget());
		Assert.Equal(2, all.remainingDiamonds());
		// Leaving out the dress gives 5500 again, so this dress costs as much as the location
		// change took.
		Assert.Equal(5500, new JwRemainingBudgetCalculator { includeCook = true, includeLocation = true }.remainingBudget());
	}

	[Fact]
	public void EachGateOfTheScreenChangeConditionsHoldsTheNextButton()
	{
		Game.Wedding(0, 1);
		JwScreenChangeConditions conditions = null;
		JwCurrentSelectedItem selection = null;
		Game.Load("Gates", () =>
		{
			GameObject controller = Game.Object("GameController", "GameController");
			selection = controller.AddComponent<JwCurrentSelectedItem>();
			conditions = controller.AddComponent<JwScreenChangeConditions>();
			// Only the time gate is on at first; the others are switched on one by one below.
			conditions.testIfEnoughTimeHasGoneBy = true;
			conditions.timeToWaitAfterLevelLoad = 1f;
		});
		// Right after loading, the one-second wait has not passed.
		Assert.False(conditions.mayContinueToNextScreen());
		// Eleven frames are enough to pass the wait.
		Game.Frames(11);
		Assert.True(conditions.mayContinueToNextScreen());

		conditions.testIfUserBoughtAnItem = true;
		Assert.False(conditions.mayContinueToNextScreen());
		// JwCook.none does not count as a bought item; only a real cook opens this gate.
		selection.selectedItem = JwCook.none;
		Assert.False(conditions.mayContinueToNextScreen());
		selection.selectedItem = WeddingScenes.cooks[5];
		Assert.True(conditions.mayContinueToNextScreen());

		conditions.testIfItemIsCheapEnough = true;
		conditions.remainingBudget.includeCook = true;
		JwWedding.currentWedding.cook = WeddingScenes.cooks[5];
		JwWedding.currentWedding.budget = 1000;
		// A budget of 1000 cannot pay cooks[5], and because diamonds could buy budget, the budget
		// need is reported rather than the diamond need.
		Assert.False(conditions.mayContinueToNextScreen());
		Assert.True(conditions.userNeedsBudgetAndCouldGiveDiamonds());
		Assert.False(conditions.userNeedsDiamonds());

		JwWedding.currentWedding.budget = 5000;
		JwPlayerVariables.diamondsCurrently = 0;
		// With budget 5000 and no diamonds the cook is still blocked, now by its diamond price.
		Assert.False(conditions.mayContinueToNextScreen());
		Assert.True(conditions.userNeedsDiamonds());
		JwWedding.currentWedding.budget = 1000;
		// Without diamonds, a short budget can no longer be answered by giving diamonds.
		Assert.False(conditions.userNeedsBudgetAndCouldGiveDiamonds());

		Game.Load("NoGates", () => Game.Object("GameController", "GameController"));
		// With no conditions component in the scene, the static current still answers and lets the
		// player go on.
		Assert.True(JwScreenChangeConditions.current.mayContinueToNextScreen());
	}
}
