/*
 * Holds the game's design data, set up on one scene component and read by the rest of the code
 * through static members. Awake stores the first instance in _instance, and every static property
 * and lookup reads that instance's arrays, so none of them may run before that Awake or in a scene
 * without this component. Lookups scan their arrays in order and return the first match, or null,
 * false or a none object when nothing matches. Map positions for levels between key levels are
 * interpolated from the nearest key levels on each side.
 */
using System;
using UnityEngine;

public class JwGameData : MonoBehaviour 
{
	private static JwGameData _instance;
	
	//get the key for the publicKey for android in the AndroidManifest.xml
	public static string keyForAndroidInAppBilling
	{
		// Returns the two parts joined in order, first then second.
		get 
		{
			string first = "YOUR_GOOGLE_PLAY_LICENSE_KEY_PART_1";
			string second = "YOUR_GOOGLE_PLAY_LICENSE_KEY_PART_2";

			string keyForPurchaseAndroid =  first + second;

		return keyForPurchaseAndroid;
		}
	}

	public JwMapPosition defaultLevelInfoInput = new JwMapPosition();
	public int startLevelPathAtInput;
	public int endLevelPathAtInput = 40;
	/// <summary>
	/// Anchor points for the position lookups: each has a level number and a map icon position, and
	/// they may appear in any order in the array.
	/// </summary>
	public JwMapPosition[] keyLevelInfosInput = new JwMapPosition[0];
	public JwLocation[] allLocationsInput = new JwLocation[0]; 
	public JwDress[] allBrideDressesInput = new JwDress[0]; 
	public JwDress[] allCasualBrideDressesInput = new JwDress[0]; 
	public Jw_VideoOpportunityOnMap[] allVideoOpportunitiesInput = new Jw_VideoOpportunityOnMap[0]; 
	public JwWish[] allWishesInput = new JwWish[0];
	public JwCook[] allCooksInput = new JwCook[0];
	public Sprite NoLocationIconInput;
	public Sprite NoCookIconInput;

	public Font fontDefault;
	public static Font sfontDefault;
	public Font fontRussian;
	public static Font sfontRussian;
	
	
	
	
	public static JwMapPosition defaultLevelInfo
	{
		get
		{
			return _instance.defaultLevelInfoInput;
		}
	}
	public static int startLevelPathAt
	{
		get
		{
			return _instance.startLevelPathAtInput;
		}
	}
	public static int endLevelPathAt
	{
		get
		{
			return _instance.endLevelPathAtInput;
		}
	}
	public static JwMapPosition[] keyLevelInfos
	{
		get
		{
			return _instance.keyLevelInfosInput;
		}
	}
	/// <summary>
	/// Returns the first key level with this number; with no match it logs an error and returns
	/// null, so callers must handle null.
	/// </summary>
	public static JwMapPosition levelByNumber(int levelNumber)
	{
		foreach(JwMapPosition currentKeyLevel in _instance.keyLevelInfosInput)
		{
			if (currentKeyLevel.levelNumber == levelNumber)
			{
				return currentKeyLevel;
			}
		}
		Debug.LogError("Kein passendes Level gefunden: " + levelNumber);
		return null;
	}
	public static bool levelOfThisNumberExists(int levelNumber)
	{
		foreach(JwMapPosition currentKeyLevel in _instance.keyLevelInfosInput)
		{
			if (currentKeyLevel.levelNumber == levelNumber)
			{
				return true;
			}
		}
		return false;
	}
	public static Vector2 levelMapPositionByNumber(int levelNumber)
	{
		// Fallback anchors, built from 300 and (3,3) above and -100 and (-1,-1) below, stay in
		// place when no nearer key level lies on that side; a key level replaces one only if its
		// number is nearer than the current choice's.
		JwMapPosition largerLevel = new JwMapPosition(300, new Vector2(3f, 3f), "FallbackUpperLevelThatShouldNotBeUsed");
		JwMapPosition lowerLevel = new JwMapPosition(-100, new Vector2(-1f, -1f), "FallbackLowerLevelThatShouldNotBeUsed");
		foreach(JwMapPosition currentKeyLevel in _instance.keyLevelInfosInput)
		{
			if (currentKeyLevel.levelNumber == levelNumber)
			{
				return currentKeyLevel.iconPosition;
			}	
			
			if (currentKeyLevel.levelNumber > levelNumber)
			{
				if (largerLevel == null || currentKeyLevel.levelNumber < largerLevel.levelNumber)
				{
					largerLevel = currentKeyLevel;
				}
			}		
			else if (currentKeyLevel.levelNumber < levelNumber)
			{
				if (lowerLevel == null || currentKeyLevel.levelNumber > lowerLevel.levelNumber)
				{
					lowerLevel = currentKeyLevel;
				}
			}
		}
		Vector2 calculatedPosition;
		// Example: key level 10 at (0,0) and key level 20 at (10,4); level 15 gives a fraction of
		// 5/10 = 0.5 and a position of (5,2). Outside the anchors' range the fraction leaves 0..1
		// and the line is extrapolated.
		float relativeDistanceToUpperLevel = (float)(levelNumber - lowerLevel.levelNumber) / (float)(largerLevel.levelNumber - lowerLevel.levelNumber);
		calculatedPosition = lowerLevel.iconPosition + (largerLevel.iconPosition - lowerLevel.iconPosition) * relativeDistanceToUpperLevel;
		return calculatedPosition;
	}
	public static Vector2 levelMapPositionByNumberAdvanced(int levelNumber)
	{
		// Keeps the two nearest key levels on each side, starting from fallbacks built from 300
		// and 400 above and -100 and -200 below. A new nearest level moves the old nearest into
		// the second slot, so the result does not depend on array order.
		JwMapPosition veryLargerLevel = new JwMapPosition(400, new Vector2(4f, 4f), "FallbackUpperLevelThatShouldNotBeUsed");
		JwMapPosition veryLowerLevel = new JwMapPosition(-200, new Vector2(-2f, -2f), "FallbackLowerLevelThatShouldNotBeUsed");
		JwMapPosition largerLevel = new JwMapPosition(300, new Vector2(3f, 3f), "FallbackUpperLevelThatShouldNotBeUsed");
		JwMapPosition lowerLevel = new JwMapPosition(-100, new Vector2(-1f, -1f), "FallbackLowerLevelThatShouldNotBeUsed");
		foreach(JwMapPosition currentKeyLevel in _instance.keyLevelInfosInput)
		{
			if (currentKeyLevel.levelNumber == levelNumber)
			{
				return currentKeyLevel.iconPosition;
			}	
			
			if (currentKeyLevel.levelNumber > levelNumber)
			{
				if (currentKeyLevel.levelNumber < largerLevel.levelNumber)
				{
					veryLargerLevel = largerLevel;
					largerLevel = currentKeyLevel;
				}
				else if (currentKeyLevel.levelNumber < veryLargerLevel.levelNumber)
				{
					veryLargerLevel = currentKeyLevel;
				}
			}
			else if (currentKeyLevel.levelNumber < levelNumber)
			{
				if (currentKeyLevel.levelNumber > lowerLevel.levelNumber)
				{
					veryLowerLevel = lowerLevel;
					lowerLevel = currentKeyLevel;
				}
				else if (currentKeyLevel.levelNumber > veryLowerLevel.levelNumber)
				{
					veryLowerLevel = currentKeyLevel;
				}
			}
		}
		float relativeDistanceOfLargerLevel = (float)(levelNumber - lowerLevel.levelNumber) / (float)(largerLevel.levelNumber - lowerLevel.levelNumber);

		Vector2 linearPositionByArounKeyLevels = calculateLinearPositionByTwoKeyLevels(levelNumber, lowerLevel, largerLevel );
		Vector2 linearPositionByBeforeKeyLevels = calculateLinearPositionByTwoKeyLevels(levelNumber, veryLowerLevel, lowerLevel);
		Vector2 linearPositionByAfterKeyLevels = calculateLinearPositionByTwoKeyLevels(levelNumber, largerLevel, veryLargerLevel);
		// Half the line through the surrounding pair, plus half the lines extended from the pair
		// below and the pair above, weighted by the falloff of t and of 1-t. Because falloff(t) +
		// falloff(1-t) = 1 for every finite t, the weights sum to one: at t = 0 it is half
		// surrounding plus half below, and at t = 0.5 it is 0.5, 0.25 and 0.25.
		Vector2 interpolatedPosition = 0.5f*linearPositionByArounKeyLevels + 0.5f*linearPositionByBeforeKeyLevels*softDecreaseBetweenZeroAndOne(relativeDistanceOfLargerLevel) + 0.5f*linearPositionByAfterKeyLevels*softDecreaseBetweenZeroAndOne(1f-relativeDistanceOfLargerLevel);
		return interpolatedPosition;
	}
	/// <summary>
	/// Places levelNumber on the straight line through both icon positions and extrapolates outside
	/// them. If both levels have the same number, the divisor is zero and float division gives
	/// infinity or NaN rather than throwing.
	/// </summary>
	private static Vector2 calculateLinearPositionByTwoKeyLevels(int levelNumber, JwMapPosition lowerLevel, JwMapPosition upperLevel)
	{
		Vector2 calculatedPosition;
		float relativeDistanceToUpperLevel = (float)(levelNumber - lowerLevel.levelNumber) / (float)(upperLevel.levelNumber - lowerLevel.levelNumber);
		calculatedPosition = lowerLevel.iconPosition + (upperLevel.iconPosition - lowerLevel.iconPosition) * relativeDistanceToUpperLevel;
		return calculatedPosition;
	}
	/// <summary>
	/// Computes 1 minus smoothstep: 2t^3 - 3t^2 + 1 falls from 1 at 0 to 0 at 1, with f(0.5) = 0.5
	/// and a flat slope at both ends. Inputs outside 0..1 are clamped to those end values.
	/// </summary>
	private static float softDecreaseBetweenZeroAndOne(float input)
	{
		if (input > 1.0f)
		{
			return 0f;
		}
		if (input < 0f)
		{
			return 1f;
		}
		float result = 2*input*input*input - 3*input*input + 1;
		if (result < 0f || result > 1f)
		{
			Debug.LogError("WrongValue! got an input of " + input + " and an output of " + result + "!");
		}
		return result;
	}
	public static JwLocation[] allLocations
	{
		get
		{
			return _instance.allLocationsInput;
		}
	}
	public static Sprite NoLocationIcon
	{
		get
		{
			return _instance.NoLocationIconInput;
		}
	}
	public static JwDress[] allBrideDresses
	{
		get
		{
			return _instance.allBrideDressesInput;
		}
	}
	public static JwDress[] allCasualBrideDresses
	{
		get
		{
			return _instance.allCasualBrideDressesInput;
		}
	}
	public static Jw_VideoOpportunityOnMap[] allVideoOpportunities
	{
		get
		{
			return _instance.allVideoOpportunitiesInput;
		}
	}
	public static JwWish[] allWishes
	{
		get
		{
			return _instance.allWishesInput;
		}
	}
	public static JwCook[] allCooks
	{
		get
		{
			return _instance.allCooksInput;
		}
	}
	public static Sprite NoCookIcon
	{
		get
		{
			return _instance.NoCookIconInput;
		}
	}
	
	/// <summary>
	/// Only the first instance becomes _instance, but every instance that wakes still overwrites
	/// the static fonts with its own.
	/// </summary>
	void Awake()
	{
		if (_instance == null) 
		{
			_instance = this;
		}
		sfontDefault = fontDefault;
		sfontRussian = fontRussian;
	}
	/// <summary>
	/// Reseeds Unity's global generator, so the same seed picks the same wish from an unchanged
	/// allWishes, and later Random calls anywhere continue from this seed. An empty allWishes makes
	/// Range(0, 0) return 0, and the index then throws.
	/// </summary>
	public static JwWish randomWish(int randomSeed)
	{
		UnityEngine.Random.seed = randomSeed;
		return allWishes[UnityEngine.Random.Range(0, allWishes.Length)];
	}
	
	/// <summary>
	/// Searches cooks, then bride dresses, then locations, so a cook wins over a dress or location
	/// on the same level. Casual dresses and video opportunities are not searched.
	/// </summary>
	public static JwSerializableWeddingItem WeddingItemByLevelNumber(int level)
	{
		// search in cooks
		foreach(JwSerializableWeddingItem cook in _instance.allCooksInput)
		{
			if (cook.aviableInLevel == level)
			{
				return cook;
			}
		}
		
		// search in dresses
		foreach(JwSerializableWeddingItem dress in _instance.allBrideDressesInput)
		{
			if (dress.aviableInLevel == level)
			{
				return dress;
			}
		}
		
		// search in locations
		foreach(JwSerializableWeddingItem location in _instance.allLocationsInput)
		{
			if (location.aviableInLevel == level)
			{
				return location;
			}
		}
		
		// if no item is present at this level
		return JwSerializableWeddingItem.none;
	}
	/// <summary>
	/// Each typed lookup below scans one array and returns that type's none object instead of null
	/// when no entry matches.
	/// </summary>
	public static JwCook CookByLevelNumber(int level)
	{
		// search in cooks
		foreach(JwCook cook in _instance.allCooksInput)
		{
			if (cook.aviableInLevel == level)
			{
				return cook;
			}
		}
		
		// if no item is present at this level
		return JwCook.none;
	}
	public static JwDress DressByLevelNumber(int level)
	{
		// search in dresses
		foreach(JwDress dress in _instance.allBrideDressesInput)
		{
			if (dress.aviableInLevel == level)
			{
				return dress;
			}
		}
		
		// if no item is present at this level
		return JwDress.none;
	}
	public static JwLocation LocationByLevelNumber(int level)
	{
		// search in locations
		foreach(JwLocation location in _instance.allLocationsInput)
		{
			if (location.aviableInLevel == level)
			{
				return location;
			}
		}
		
		// if no item is present at this level
		return JwLocation.none;
	}
	public static bool VideoOpportunityByLevelNumber(int level)
	{
		
		// search in VideoOpportunities
		foreach(Jw_VideoOpportunityOnMap videoOpportunity in _instance.allVideoOpportunitiesInput)
		{
			if (videoOpportunity.aviableInLevel == level)
			{
				return true;
			}
		}
		
		// if no item is present at this level
		return false;
	}
}
