using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays one wedding as a player would: the engine's part is done by the host part of the stand-in, the
/// rest by the game's scripts. Prints what the scripts show; their own log goes to the error stream.
/// Saved progress stays beside the program, so the next start plays the next level.
/// </summary>
public static class Program
{
	static TextWriter screen;

	public static void Main()
	{
		screen = Console.Out;
		Console.SetOut(Console.Error);
		WeddingScenes.Register();
		Application.LoadLevel("ProgressionMap");
		Frames(3f);
		int level = JwPlayerVariables.highestFinishedLevel + 1;
		Show("Progression map: " + JwPlayerVariables.highestFinishedLevel + " levels finished, " + JwPlayerVariables.heartsCurrently
			+ " hearts, " + JwPlayerVariables.diamondsCurrently + " diamonds. Clicking level " + level + ".");
		WeddingScenes.Tagged<JwMapLevelIcon>("LevelIcon").First(icon => icon.level == level).GetComponent<Button>().onClick.Invoke();

		Frames(1f);
		JwWedding wedding = JwWedding.currentWedding;
		Show("Couple screen: budget " + WeddingScenes.budget.text + ". The bride wishes for " + wedding.brideData.bigWish.name + " and "
			+ wedding.brideData.smallWish.name + ", the groom for " + wedding.groomData.bigWish.name + " and " + wedding.groomData.smallWish.name + ".");
		Next();

		Choose();
		Show("Cook screen: " + WeddingScenes.itemName.text + ": " + WeddingScenes.itemDescription.text);
		Show("  remaining budget " + WeddingScenes.budget.text + ", diamonds " + WeddingScenes.diamonds.text);
		Next();

		Choose();
		Show("Location screen: " + JwWedding.currentWedding.location.name + ", remaining budget " + WeddingScenes.budget.text + ", diamonds " + WeddingScenes.diamonds.text);
		Next();

		Choose();
		Show("Dress screen: " + JwWedding.currentWedding.brideData.dress.name + ", remaining budget " + WeddingScenes.budget.text + ", diamonds " + WeddingScenes.diamonds.text);
		Next();

		Frames(6.5f);
		Show("Wedding screen: the heart counter shows" + WeddingScenes.hearts.text + ".");
		Next();

		Frames(2f);
		Show("Between weddings: " + WeddingScenes.averageHearts.text + " hearts per wedding on average.");
		if (WeddingScenes.unlockPopup.activeSelf) Show("  " + WeddingScenes.unlockMessage.text.Replace("\n", " "));
	}

	static void Show(string line)
	{
		screen.WriteLine(line);
	}

	static void Frames(float seconds)
	{
		for (float time = 0f; time < seconds; time += 0.1f) Host.Frame(0.1f);
	}

	/// <summary>Clicks the first item in the list that the couple can pay.</summary>
	static void Choose()
	{
		Frames(0.2f);
		foreach (Button item in WeddingScenes.Tagged<Button>("ListButton"))
		{
			item.onClick.Invoke();
			Frames(0.2f);
			if (WeddingScenes.next.interactable) return;
		}
	}

	/// <summary>Presses the next button once the screen lets the player go on.</summary>
	static void Next()
	{
		for (int frame = 0; frame < 100 && !WeddingScenes.next.interactable; frame++) Host.Frame(0.1f);
		WeddingScenes.next.onClick.Invoke();
	}
}
