/*
 * Base class for all purchasable wedding items. It holds the serialized name, translated long
 * name, price (1000 unless set), diamond price, unlock level and icon. Each is exposed through a
 * virtual property so the null-object subclasses can pin it. Callers use IsNullObject in place of
 * a null check, and none supplies a shared generic null item.
 */
using UnityEngine;


public abstract class JwSerializableWeddingItem : IJwNullable
{
    [SerializeField]
    private string _name;

    [SerializeField]
    private JwTranslatable _longName;

    [SerializeField]
    private int _price = 1000;

    [SerializeField]
    private int _aviableInLevel;

    [SerializeField]
    private Sprite _icon;
    [SerializeField]
    private int _diamondPrice;

    /// <summary>
    /// Subclasses report cook, dress or location; the base class and its null item report
    /// undefined.
    /// </summary>
    public virtual WeddingItemType type
    {
        get { return WeddingItemType.undefined; }
    }

    public virtual string name
    {
        get { return _name; }
        set { _name = value; }
    }

    public virtual JwTranslatable longName
    {
        get { return _longName; }
        set { _longName = value; }
    }

    public virtual JwTranslatable playerGetsThis
    {
        get { return new JwTranslatable(string.Empty); }
        set { }
    }

    /// <summary>
    /// Read-only, so the level can only come from serialized data.
    /// </summary>
    public virtual int aviableInLevel
    {
        get { return _aviableInLevel; }
    }

    public virtual Sprite icon
    {
        get { return _icon; }
        set { _icon = value; }
    }

    public virtual int price
    {
        get { return _price; }
        set { _price = value; }
    }

    public virtual int diamondPrice
    {
        get { return _diamondPrice; } 
        set { _diamondPrice = value; } 
    }

    /////////////////////// NULL-OBJECT ////////////////////////////
    public virtual bool IsNullObject()
    {
        return false;
    }

    private class Null_JwSerializableWeddingItem : JwSerializableWeddingItem
    {
        public override bool IsNullObject()
        {
            return true;
        }

        public override int price { get { return 0; } set { } }
        public override int diamondPrice { get { return 0; } set { } }
        public override string name { get { return "_null_JwSerializableWeddingItem"; } set { } }
        public override Sprite icon { get { return new Sprite(); } set { } }
        public override JwTranslatable longName
        {
            get { return new JwTranslatable (string.Empty); }
            set { }
        }
    }

    private static Null_JwSerializableWeddingItem _none; 
    /// <summary>
    /// Subclasses hide this with their own typed none, so JwCook.none and this property are
    /// different objects; use IsNullObject when the concrete type is unknown.
    /// </summary>
    public static JwSerializableWeddingItem none
    {
        get 
        {
            if (_none == null)
            {
                _none = new Null_JwSerializableWeddingItem();
            }
            return _none;
        }
    }
}
