/*
 * Builds the bride for a level: it seeds body and wishes with level + 123, loads the wedding's
 * bride data, then marks itself ready.
 */
using UnityEngine;

public class JwRandomizedBride : JwRandomizedPerson
{
	protected override void loadAndMakePersonsData(int level)
	{
		int randomFactor = level + 123;
		civilianDresses = JwGameData.allCasualBrideDresses;
		dresses = JwGameData.allBrideDresses;
		
		randomizeBody(randomFactor);
		JwWedding.currentWedding.brideData.randomizeWishes(randomFactor);
		
		loadFromDataObject(JwWedding.currentWedding.brideData);
		
		_readyForUse = true;
	}
}
