/*
 * One entry in a wedding-item scroll list: it shows an item's icon and price, and on a click hands
 * the item back to its owning list.
 */
using UnityEngine;
using UnityEngine.UI;

public class JwScrollListButton : MonoBehaviour
{
    public Button button;
    public Image weddingItemIcon;
    public JwPriceGroup priceGroup;

    private JwSerializableWeddingItem _item;
    private JwFillUiScrollList _owningScrollList;

    /// <summary>
    /// The value is read for its icon, so pass a null-object item rather than null.
    /// </summary>
    public JwSerializableWeddingItem item
    {
        set
        {
            _item = value;

            priceGroup.weddingItem = _item;
            weddingItemIcon.sprite = value.icon;
        }
    }

    public JwFillUiScrollList owningScrollList
    {
        set
        {
            _owningScrollList = value;
        }
    }

    private void Awake()
    {
        LayoutElement layoutElement = gameObject.GetComponent<LayoutElement>();
        // Both sizes come from the screen width, which keeps entries square: 302.4 pixels on a
        // 1080-pixel-wide screen.
        layoutElement.minWidth = Screen.width * 0.28f;
        layoutElement.minHeight = Screen.width * 0.28f;
    }

    public void DoThisWhenClicked()
    {
        _owningScrollList.onItemSelection(_item);
    }
}
