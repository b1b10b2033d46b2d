/*
 * Fills a scroll list with every cook from JwGameData and preselects the wedding's current cook.
 * When the player chooses a cook, it records it as the selected item, stores it on the current
 * wedding and raises a static event.
 */
using UnityEngine;

public class JwFillUiScrollListWithCooks : JwFillUiScrollList
{
    public delegate void DidSelectWeddingItem(JwSerializableWeddingItem item);

    public static event DidSelectWeddingItem didSelectWeddingItem;

    protected override void asignThingsToBeShown()
    {
        thingsToBeShown = JwGameData.allCooks;
    }

    protected override JwSerializableWeddingItem selectRightItemAtStart()
    {
        return JwWedding.currentWedding.cook;
    }

    public override void onItemSelection(JwSerializableWeddingItem item)
    {
        GameObject.FindGameObjectWithTag("GameController").GetComponent<JwCurrentSelectedItem>().selectedItem = item;

        // The cast throws if the list ever passes an item that is not a cook.
        JwCook cook = (JwCook)item;
        JwWedding.currentWedding.cook = cook;

        // The event is null while nothing has subscribed, so it is only invoked when there is at
        // least one listener.
        if (didSelectWeddingItem != null)
        {
            didSelectWeddingItem(item);
        }
    }
}
