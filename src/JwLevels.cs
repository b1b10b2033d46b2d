using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Lazily builds a per-level lookup of unlock items from JwGameData.allCooks, once per run.
/// </summary>
public class JwLevels {

	/// <summary>
	/// Fixed at 1024 entries, so level numbers must be within 0..1023 or indexing throws.
	/// </summary>
	private static bool[] _specialLevels = new bool[1024];
	
	private static Dictionary<int, JwSerializableWeddingItem> itemInLevel = new Dictionary<int, JwSerializableWeddingItem>();
	
	private static bool specialLevelsHaveBeenCalculated = false;
	
	public static bool isLevelSpecial(int levelNumber) {
		calculateSpecialLevelsIfNeeded();
		return _specialLevels[levelNumber];
	}
	
	public static JwSerializableWeddingItem whatDoesThePlayerGetAtLevel(int levelNumber) {
		calculateSpecialLevelsIfNeeded();
		if(!_specialLevels[levelNumber]) return JwSerializableWeddingItem.none;
		return itemInLevel[levelNumber];
	}
	
	private static void calculateSpecialLevelsIfNeeded() {
		if(specialLevelsHaveBeenCalculated) return;
		specialLevelsHaveBeenCalculated = true;
		
		foreach(JwSerializableWeddingItem weddingItem in JwGameData.allCooks) {
			//it can't be that two items are in the same level or just wierd stuff happens...I haven't sad it, don't use it!
			// Level 0 holds the starting items and unlocks nothing, so it is not marked. Two items
			// on the same level make Add throw.
			if(weddingItem.aviableInLevel != 0) {
				_specialLevels[weddingItem.aviableInLevel] = true;
				itemInLevel.Add(weddingItem.aviableInLevel, weddingItem);
			}
		}
	}
}
