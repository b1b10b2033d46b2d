/*
 * Checks that the game controller loads saved progress from PlayerPrefs. A fresh install starts
 * with 5 diamonds and no hearts. Values written through the JwPlayerVariables setters survive a
 * NewRun that keeps the saves. The highest finished level is read from whichever of its three
 * possible keys takes precedence.
 */
using UnityEngine;
using Xunit;

/// <summary>J1 saved progress.</summary>
public class SavedProgressTests
{
	static void LoadGameController()
	{
		Game.Load("Any", () => Game.Object("GameController", "GameController").AddComponent<JwPlayerVariables>());
	}

	[Fact]
	public void AFreshInstallHasFiveDiamondsAndTheNextRunFindsWhatTheSettersSaved()
	{
		Game.NewRun();
		LoadGameController();
		Assert.Equal(5, JwPlayerVariables.diamondsCurrently);
		Assert.Equal(0, JwPlayerVariables.heartsCurrently);
		Assert.Equal(Application.systemLanguage, JwPlayerVariables.playersLanguage);
		// With no weddings the average is 0 and a message is logged.
		Assert.Contains("No weddings yet", Game.Log(() => Assert.Equal(0f, JwPlayerVariables.averageHeartsPerWeddingSinceInstall)));

		JwPlayerVariables.diamondsCurrently = 7;
		JwPlayerVariables.heartsCurrently = 10;
		JwPlayerVariables.highestFinishedLevel = 4;
		JwPlayerVariables.playersLanguage = SystemLanguage.German;
		JwPlayerVariables.dateOfLastLogin = new System.DateTime(2026, 1, 2, 3, 4, 5);

		// Keeping the saves while every static is reset means the values below can only come from
		// PlayerPrefs.
		Game.NewRun(freshInstall: false);
		LoadGameController();
		Assert.Equal(7, JwPlayerVariables.diamondsCurrently);
		// The 10 hearts saved come back as the count at the start of the screen.
		Assert.Equal(10, JwPlayerVariables.heartsAtStartOfScreen);
		Assert.Equal(4, JwPlayerVariables.highestFinishedLevel);
		Assert.Equal(SystemLanguage.German, JwPlayerVariables.playersLanguage);
		Assert.Equal(new System.DateTime(2026, 1, 2, 3, 4, 5), JwPlayerVariables.dateOfLastLogin);
		// 2.5 equals the 10 saved hearts divided by the 4 set as the highest finished level.
		Assert.Equal(2.5f, JwPlayerVariables.averageHeartsPerWeddingSinceInstall);
	}

	[Fact]
	public void TheHighestLevelComesFromTheNewestKeyThenTheTwoOlderOnes()
	{
		Game.NewRun();
		PlayerPrefs.SetInt("weddingsDoneSinceInstall", 2);
		LoadGameController();
		// Each step adds a key that takes precedence over the ones set before it, and the
		// controller is loaded again so it reads the keys afresh.
		Assert.Equal(2, JwPlayerVariables.highestFinishedLevel);

		PlayerPrefs.SetInt("levelReachedSinceInstall", 3);
		LoadGameController();
		Assert.Equal(3, JwPlayerVariables.highestFinishedLevel);

		PlayerPrefs.SetInt("highestFinishedLevel", 6);
		LoadGameController();
		Assert.Equal(6, JwPlayerVariables.highestFinishedLevel);
	}

	[Fact]
	public void DeletePlayerPrefsWipesTheSaves()
	{
		Game.NewRun();
		PlayerPrefs.SetInt("diamonds", 9);
		Game.Load("Wipe", () => Game.Object("Wiper").AddComponent<JwDeletePlayerPrefs>());
		Game.Frames(1);
		// One frame of the wipe scene is enough to remove the saved key.
		Assert.False(PlayerPrefs.HasKey("diamonds"));
	}
}
