using UnityEngine;

public class JwDistributeLocations : JwDistributeThingsOnMap
{
	public UnityEngine.UI.Image locationPreview;


	public override void onIconClick(int level)
	{
		Debug.Log("JwDistributeLocations.onIconClick(): has been called.");
		JwSerializableWeddingItem clickedLocation = JwGameData.LocationByLevelNumber(level);

		// Levels without a location return before the selection, wedding or preview change.
		if(clickedLocation.IsNullObject()) //There is no location for this level
		{
			Debug.Log("JwDistributeLocations.onIconClick(): This level (Nr " + level + ") has no location.");
			return;
		}// no else!

		// A location that is still locked becomes JwLocation.none. Selection, wedding and preview
		// then all show none.
		if( clickedLocation.aviableInLevel > JwPlayerVariables.highestFinishedLevel )
		{
			clickedLocation = JwLocation.none;
		}//else do nothing.


		 //Select the location. This doesn't matter for wedding. So: first priority = showing the preview of the location, which was selected.
		GameObject.FindGameObjectWithTag("GameController").GetComponent<JwCurrentSelectedItem>().selectedItem = clickedLocation;

		//Select the wedding location.
		JwLocation newLocation = (JwLocation)clickedLocation;
		// The cast requires the item to be a JwLocation.
		JwWedding.currentWedding.location = newLocation;

		//Show the location in the Wedding scene, just by changing the sprite.
		locationPreview.sprite = clickedLocation.icon;
	}


	public override void specialChangesToMapLevelIcons(JwMapLevelIcon mapIcon, int level)
	{
		// Only icons of levels that have a location pulsate.
		if( !JwGameData.LocationByLevelNumber(level).IsNullObject() )
		{
			mapIcon.GetComponent<JwPulsateUiElement>().pulsateByPixels = true;
		}
	}
}
