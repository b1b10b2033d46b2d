/*
 * Keeps the player's progress in static fields shared by all scenes and mirrors them in
 * PlayerPrefs. Awake reloads each value from its saved key, falling back to a default or the
 * field's current value when the key is missing, and snapshots hearts and diamonds as
 * start-of-screen values. Each setter writes straight back to its key, and changing diamonds also
 * raises OnDiamondNumberChange.
 */
using System;
using UnityEngine;

public class JwPlayerVariables : MonoBehaviour
{
	/// <summary>
	/// These two are never written to PlayerPrefs, so they start at 0 on each app launch.
	/// </summary>
	public static int levelCurrentlyPlayed;
	public static int weddingsDoneSinceGameStart;
	
	private static int _highestFinishedLevel;
	
	private static int _heartsCurrently;

	/// <summary>
	/// This starting balance applies only while no "diamonds" key has been saved.
	/// </summary>
	private static int _diamondsCurrently = 5;

	private static DateTime _dateOfLastLogin;

	/// <summary>
	/// Taken in Awake, so screens can compare them against the current totals.
	/// </summary>
	private static int _heartsAtStartOfScreen;
	private static int _diamondsAtStartOfScreen;
	
	private static SystemLanguage _playersLanguage = SystemLanguage.Unknown;
	
	#region custom variable handling
	public delegate void DiamondNumberChangeEventHandler();
	
	public static int heartsCurrently
	{
		get
		{
			return _heartsCurrently;
		}
		set
		{
			_heartsCurrently = value;
			PlayerPrefs.SetInt("hearts", value);
		}
	}
	public static int heartsAtStartOfScreen
	{
		get
		{
			return _heartsAtStartOfScreen;
		}
	}
	
	public static int diamondsCurrently
	{
		get
		{
			return _diamondsCurrently;
		}
		set
		{
			// The field is set before the event fires, so handlers, which run synchronously inside
			// this setter, already see the new value.
			_diamondsCurrently = value;
			PlayerPrefs.SetInt("diamonds", value);
			if (OnDiamondNumberChange != null)
			{
				OnDiamondNumberChange();
			}
			else
			{
				Debug.Log ("JwPlayerVariables.diamondsCurrently: There are no subscribers to the event OnDiamondNumberChange.");
			}
		}
	}
	public static event DiamondNumberChangeEventHandler OnDiamondNumberChange;
	
	public static int diamondsAtStartOfScreen
	{
		get
		{
			return _diamondsAtStartOfScreen;
		}
	}
	public static DateTime dateOfLastLogin
	{
		get
		{
			return _dateOfLastLogin;
		}
		set
		{
			_dateOfLastLogin = value;
			// Stored in the round-trip format, which DateTime.Parse reads back under any culture.
			PlayerPrefs.SetString("dateOfLastLogin", value.ToString("o") );
		}
	}
	// Arabic, Chinese, ChineseSimplified, ChineseTraditional, Czech, Danish, Dutch, English, Estonian, Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Spanish, Swedish, Thai, Turkish, Ukrainian, Unknown, Vietnamese.
	public static SystemLanguage playersLanguage
	{
		get
		{
			return _playersLanguage;
		}
		set
		{
			_playersLanguage = value;
			PlayerPrefs.SetInt( "playersLanguage", (int)_playersLanguage );
		}
	}
	
	public static int highestFinishedLevel
	{
		get
		{
			return _highestFinishedLevel;
		}
		set
		{
			Debug.LogWarning("Setting highestFinishedLevel to " + value + ".");
			_highestFinishedLevel = value;
			PlayerPrefs.SetInt( "highestFinishedLevel", value );
		}
	}
	
	public static float averageHeartsPerWeddingSinceInstall
	{
		get
		{
			// Example: 30 hearts over 10 finished levels gives 3.0.
			if (_highestFinishedLevel == 0)
			{
				Debug.LogError("JwPlayerVariables.averageHeartsPerWeddingSinceInstall: No weddings yet. This would be a division by zero. Returning 0.");
				return 0f;
			}
			return (float)_heartsCurrently/(float)_highestFinishedLevel;
		}
	}
	
	#endregion
	
	void Awake()
	{
		setHearts();
		setDiamonds();
		setHighestUnlockedLevel();
		setPlayersLanguage();
		setDateOfLastLogin();
	}
	void setHearts()
	{
		if (PlayerPrefs.HasKey("hearts"))
		{
			_heartsCurrently = PlayerPrefs.GetInt("hearts");
		}
		_heartsAtStartOfScreen = _heartsCurrently;
	}
	void setDiamonds()
	{
		if (PlayerPrefs.HasKey("diamonds"))
		{
			_diamondsCurrently = PlayerPrefs.GetInt("diamonds");
		}
		_diamondsAtStartOfScreen = _diamondsCurrently;
	}

	/// <summary>
	/// Falls back through the three keys in order; with none saved, the field keeps its current
	/// value, which is 0 on a fresh launch.
	/// </summary>
	void setHighestUnlockedLevel()
	{
		if (PlayerPrefs.HasKey("highestFinishedLevel"))
		{
			_highestFinishedLevel = PlayerPrefs.GetInt("highestFinishedLevel");
		}
		else if (PlayerPrefs.HasKey("levelReachedSinceInstall"))
		{
			_highestFinishedLevel = PlayerPrefs.GetInt("levelReachedSinceInstall");
		}
		else if (PlayerPrefs.HasKey("weddingsDoneSinceInstall"))
		{
			_highestFinishedLevel = PlayerPrefs.GetInt("weddingsDoneSinceInstall");
		}
	}
	void setDateOfLastLogin()
	{
		if (PlayerPrefs.HasKey("dateOfLastLogin"))
		{
			_dateOfLastLogin = DateTime.Parse(PlayerPrefs.GetString("dateOfLastLogin"));
		}
		else 
		{
			// On a first run this records now, so JwGetDiamondForPlayingToday, when it starts
			// after this Awake, sees today and grants nothing.
			_dateOfLastLogin = System.DateTime.Now;
			Debug.Log("No dateOfLastLogin was saved in the PlayerPrefs. This is normal if this is the first time the game is started.");
		}
	}

	void setPlayersLanguage()
	{
		if (PlayerPrefs.HasKey("playersLanguage"))
		{
			_playersLanguage = (SystemLanguage)PlayerPrefs.GetInt("playersLanguage");
		}
		else
		{
			_playersLanguage = Application.systemLanguage;
			Debug.Log("JwPlayerVariables: The Key 'playersLanguage' does not exist. Setting to the systemLangue, which is " + Application.systemLanguage);
		}
	}
}
