/*
 * Marks progression-map level icons. The level last played pops up after a delay, and the next
 * level after the highest finished one pulsates at full opacity. Icon clicks do nothing here.
 */
using UnityEngine;

public class JwDistributeLevelsOnMap : JwDistributeThingsOnMap
{
	public override void onIconClick(int level)
	{

	}

	public override void specialChangesToMapLevelIcons(JwMapLevelIcon mapIcon_shouldBeForProgressionMap, int level)
	{
		JwMapLevelIconForProgressionMap mapIcon = (JwMapLevelIconForProgressionMap)mapIcon_shouldBeForProgressionMap;
		if( level == JwPlayerVariables.levelCurrentlyPlayed )
		{
			Debug.Log("Drawing icon for Level Nr "+level+", which is the levelCurrentlyPlayed. Therefor it will pop up.");
			mapIcon.popupAfterXSeconds = true;
		}

		// Example: with highestFinishedLevel 4, level 5 pulsates. This check is separate from the
		// one above, so one icon can both pop up and pulsate.
		if( level == JwPlayerVariables.highestFinishedLevel + 1)
		{
			Debug.Log("Drawing icon for Level Nr "+level+", which is the levelReachedSinceInstall +1. Therefor it will pulsate.");
			mapIcon.GetComponent<JwPulsateUiElement>().pulsateByPixels = true;
			mapIcon.GetComponent<UnityEngine.UI.Image>().color = new Color(1,1,1,1);
		}
	}
}
