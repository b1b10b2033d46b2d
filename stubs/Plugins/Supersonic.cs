// Stand-in for the Supersonic ad plug-in. There is no ad network here: a video is available only after
// the host loads one (SupersonicAds.AdNetwork, the host part), and showing it plays it through at once.
// As from the native plug-in, its events reach the game at the start of the next frame.
using System;
using System.Linq;
using System.Reflection;

public static class SupersonicEvents
{
	public static event Action onRewardedVideoInitSuccessEvent;
	public static event Action<SupersonicError> onRewardedVideoInitFailEvent;
	public static event Action onRewardedVideoAdOpenedEvent;
	public static event Action<SupersonicPlacement> onRewardedVideoAdRewardedEvent;
	public static event Action onRewardedVideoAdClosedEvent;
	public static event Action<bool> onVideoAvailabilityChangedEvent;
	public static event Action onVideoStartEvent;
	public static event Action onVideoEndEvent;

	internal static void initDone(SupersonicError error)
	{
		UnityEngine.Scene.pluginMessages.Add(() =>
		{
			if (error == null) onRewardedVideoInitSuccessEvent?.Invoke();
			else onRewardedVideoInitFailEvent?.Invoke(error);
		});
	}

	internal static void availabilityChanged(bool available) { UnityEngine.Scene.pluginMessages.Add(() => onVideoAvailabilityChangedEvent?.Invoke(available)); }

	internal static void played(SupersonicPlacement placement) { UnityEngine.Scene.pluginMessages.Add(() => playedNow(placement)); }

	private static void playedNow(SupersonicPlacement placement)
	{
		onRewardedVideoAdOpenedEvent?.Invoke();
		onVideoStartEvent?.Invoke();
		onVideoEndEvent?.Invoke();
		onRewardedVideoAdRewardedEvent?.Invoke(placement);
		onRewardedVideoAdClosedEvent?.Invoke();
	}

	/// <summary>Each event with the methods subscribed to it.</summary>
	public static string getDebugTextAboutEventSubscribers()
	{
		string text = string.Empty;
		foreach (FieldInfo f in typeof(SupersonicEvents).GetFields(BindingFlags.NonPublic | BindingFlags.Static).Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType)))
		{
			Delegate subscribers = (Delegate)f.GetValue(null);
			text += f.Name + ": " + (subscribers == null ? "no subscribers"
				: string.Join(", ", subscribers.GetInvocationList().Select(d => d.Method.DeclaringType.Name + "." + d.Method.Name))) + "\n";
		}
		return text;
	}
}

public class Supersonic
{
	private static readonly Supersonic agent = new Supersonic();
	public static Supersonic Agent { get { return agent; } }

	internal int starts;
	internal bool paused;
	internal int? loadedVideoReward;

	public void start() { starts++; }

	/// <summary>Fails with an error when the app key or the user id is empty.</summary>
	public void initRewardedVideo(string appKey, string userId)
	{
		bool missing = string.IsNullOrEmpty(appKey) || string.IsNullOrEmpty(userId);
		SupersonicEvents.initDone(missing ? new SupersonicError(505, "Init failed: the app key or the user id is empty.") : null);
	}

	public bool isRewardedVideoAvailable() { return loadedVideoReward.HasValue; }

	/// <summary>Opened, start, end, rewarded, closed; then no video is available.</summary>
	public void showRewardedVideo()
	{
		if (!isRewardedVideoAvailable()) return;
		SupersonicPlacement placement = new SupersonicPlacement("DefaultRewardedVideo", "Diamonds", loadedVideoReward.Value);
		loadedVideoReward = null;
		SupersonicEvents.played(placement);
		SupersonicEvents.availabilityChanged(false);
	}

	public void onPause() { paused = true; }
	public void onResume() { paused = false; }
}

public class SupersonicError
{
	private readonly int code;
	private readonly string description;
	public SupersonicError(int code, string description) { this.code = code; this.description = description; }
	public int getCode() { return code; }
	public string getDescription() { return description; }
	public override string ToString() { return "SupersonicError " + code + ": " + description; }
}

public class SupersonicPlacement
{
	private readonly string placementName;
	private readonly string rewardName;
	private readonly int rewardAmount;
	public SupersonicPlacement(string placementName, string rewardName, int rewardAmount) { this.placementName = placementName; this.rewardName = rewardName; this.rewardAmount = rewardAmount; }
	public string getPlacementName() { return placementName; }
	public string getRewardName() { return rewardName; }
	public int getRewardAmount() { return rewardAmount; }
}

namespace SupersonicAds
{
	/// <summary>HOST PART of the ad stand-in: the ad network that is not here. Used by example/ and tests/ only.</summary>
	public static class AdNetwork
	{
		/// <summary>A video with its reward amount is ready to be shown.</summary>
		public static void loadVideo(int rewardAmount)
		{
			Supersonic.Agent.loadedVideoReward = rewardAmount;
			SupersonicEvents.availabilityChanged(true);
		}

		public static int agentStarts { get { return Supersonic.Agent.starts; } }
		public static bool agentPaused { get { return Supersonic.Agent.paused; } }
	}
}
