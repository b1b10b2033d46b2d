/*
 * Follows the same flow as the bride, with seed level + 12345 and the groom's data, and assigns no
 * dress pools.
 */
using UnityEngine;

public class JwRandomizedGroom : JwRandomizedPerson
{
	protected override void loadAndMakePersonsData(int level)
	{
		int randomFactor = level + 12345;
		
		randomizeBody(randomFactor);
		JwWedding.currentWedding.groomData.randomizeWishes(randomFactor);
		
		loadFromDataObject(JwWedding.currentWedding.groomData);
		
		_readyForUse = true;
	}
}
