/*
 * Fills a scroll list with all locations and preselects the wedding's location. When the player
 * picks one, it stores it on the wedding and switches the scene over to it: the old location
 * object is replaced, the guests are hidden, and the skybox and ambient light are changed.
 */
using UnityEngine;

public class JwFillUiScrollListWithLocations : JwFillUiScrollList
{
    protected override void asignThingsToBeShown()
    {
        thingsToBeShown = JwGameData.allLocations;
    }

    protected override JwSerializableWeddingItem selectRightItemAtStart()
    {
        return JwWedding.currentWedding.location;
    }

    public override void onItemSelection(JwSerializableWeddingItem item)
    {
        GameObject.FindGameObjectWithTag("GameController").GetComponent<JwCurrentSelectedItem>().selectedItem = item;

        JwLocation location = (JwLocation)item;
        JwWedding.currentWedding.location = location;

        showLocationInScene(location);
    }

    /// <summary>
    /// The previous location is found by its CurrentLocation tag, and the new clone gets that tag
    /// so the next call can remove it.
    /// </summary>
    private void showLocationInScene(JwLocation location)
    {
        GameObject currentlocation = GameObject.FindGameObjectWithTag("CurrentLocation");
        if (currentlocation != null)
        {
            Destroy(currentlocation);
        }

        GameObject newLocation = Instantiate(location.location3DObject);
        newLocation.gameObject.tag = "CurrentLocation";

        GameObject Guests = GameObject.FindGameObjectWithTag("Guests");
        if (Guests != null)
        {
            Guests.SetActive(false);
        }

        RenderSettings.skybox = location.skyboxMaterial;
        // The light is read from the current wedding, which matches the parameter only because
        // onItemSelection assigns the location before calling this.
        RenderSettings.ambientLight = JwWedding.currentWedding.location.ambientLight;
    }
}
