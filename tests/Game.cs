using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Test helpers: a new start of the game in this process, frames, and the console the scripts log to.
/// </summary>
static class Game
{
	private static Dictionary<FieldInfo, Func<object>> launchValues;

	/// <summary>The game's static state as at launch; a fresh install also has no saves.</summary>
	public static void NewRun(bool freshInstall = true)
	{
		if (freshInstall) PlayerPrefs.DeleteAll();
		if (launchValues == null)
		{
			launchValues = new Dictionary<FieldInfo, Func<object>>();
			foreach (FieldInfo f in typeof(JwPlayerVariables).Assembly.GetTypes().Where(t => !t.IsGenericTypeDefinition)
				.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				.Where(f => !f.IsLiteral && !f.IsInitOnly))
			{
				object value = f.GetValue(null);
				Array array = value as Array;
				if (array != null) launchValues[f] = () => Array.CreateInstance(array.GetType().GetElementType(), array.Length);
				else if (value is ICollection && ((ICollection)value).Count == 0) launchValues[f] = () => Activator.CreateInstance(value.GetType());
				else launchValues[f] = () => value;
			}
		}
		foreach (KeyValuePair<FieldInfo, Func<object>> launch in launchValues) launch.Key.SetValue(null, launch.Value());
		GooglePlayStore.clear();
	}

	/// <summary>A new run with the wedding scenes registered, at this progress.</summary>
	public static void Wedding(int highestFinishedLevel, int levelCurrentlyPlayed)
	{
		NewRun();
		JwPlayerVariables.highestFinishedLevel = highestFinishedLevel;
		JwPlayerVariables.levelCurrentlyPlayed = levelCurrentlyPlayed;
		WeddingScenes.Register();
	}

	/// <summary>The couple screen, then the wedding with these choices.</summary>
	public static void Ceremony(JwCook cook, JwLocation location, JwDress dress)
	{
		Application.LoadLevel("CoupleScreen");
		Frames(1);
		JwWedding.currentWedding.cook = cook;
		JwWedding.currentWedding.location = location;
		JwWedding.currentWedding.brideData.hasDress = true;
		JwWedding.currentWedding.brideData.dressNumber = System.Array.IndexOf(WeddingScenes.dresses, dress);
		JwWedding.currentWedding.brideData.dress = dress;
		Application.LoadLevel("WeddingScreen");
	}

	/// <summary>Loads a scene built by the given code, as the engine loads one.</summary>
	public static void Load(string name, Action build)
	{
		Host.RegisterScene(name, build);
		Application.LoadLevel(name);
	}

	public static void Frames(int count, float deltaTime = 0.1f)
	{
		for (int i = 0; i < count; i++) Host.Frame(deltaTime);
	}

	/// <summary>What the scripts log while the action runs.</summary>
	public static string Log(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try { action(); }
		finally { Console.SetOut(console); }
		return log.ToString();
	}

	public static GameObject Object(string name, string tag = "Untagged")
	{
		return WeddingScenes.Child(name, null, tag);
	}
}
