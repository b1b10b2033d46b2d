/*
 * Checks the startup data tests. JwGameData is filled with a level range, cooks and dresses, and
 * both check components' startupTest must pass on good data. The checks must fail when two things
 * share a level or when the start is not below the end. CookAt, and the dress in the failing test,
 * set their private level field by name through Host.Set.
 */
using UnityEngine;
using Xunit;

/// <summary>J19 startup data checks.</summary>
public class StartupCheckTests
{
	static JwCook CookAt(int level)
	{
		JwCook cook = new JwCook();
		Host.Set(cook, "_aviableInLevel", level);
		return cook;
	}

	static void LoadLevelData(int start, int end, JwCook[] cooks, JwDress[] dresses)
	{
		Game.Load("Checks", () =>
		{
			GameObject controller = Game.Object("GameController", "GameController");
			JwGameData data = controller.AddComponent<JwGameData>();
			data.startLevelPathAtInput = start;
			data.endLevelPathAtInput = end;
			data.allCooksInput = cooks;
			data.allBrideDressesInput = dresses;
			controller.AddComponent<Jw_ThingsInLevelTest_UnitTest>();
			controller.AddComponent<Jw_TranslationTest_UnitTest>();
		});
	}

	[Fact]
	public void TheChecksPassOnGoodData()
	{
		Game.NewRun();
		// Cooks at levels 0 and 3 within the range 0 to 10, with no dresses, give one thing per
		// level.
		LoadLevelData(0, 10, new[] { CookAt(0), CookAt(3) }, new JwDress[0]);
		string log = Game.Log(() => Game.Frames(1));
		// No line containing UnitTest may be logged while the checks run on good data.
		Assert.DoesNotContain("UnitTest", log);
		Assert.True(Jw_ThingsInLevelTest_UnitTest.startupTest());
		Assert.True(Jw_TranslationTest_UnitTest.startupTest());
	}

	[Fact]
	public void TwoThingsOnOneLevelOrAStartNotBelowTheEndFail()
	{
		Game.NewRun();
		JwDress dress = new JwDress();
		Host.Set(dress, "_aviableInLevel", 3);
		// A cook and a dress both at level 3 count as two items on one level.
		LoadLevelData(0, 10, new[] { CookAt(3) }, new[] { dress });
		Assert.Contains("UnitTest: There are more then one items in Level 3!", Game.Log(() => Assert.False(Jw_ThingsInLevelTest_UnitTest.startupTest())));

		// A start equal to the end fails, so the start must be strictly below the end.
		LoadLevelData(10, 10, new JwCook[0], new JwDress[0]);
		Assert.Contains("Something was wrong with the first and last level", Game.Log(() => Assert.False(Jw_ThingsInLevelTest_UnitTest.startupTest())));
	}
}
