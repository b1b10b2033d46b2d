/*
 * Defines the cook a player can hire for the wedding. It adds a description and three
 * CookingQuality ratings, for meat, vegetables and cake, to the shared wedding-item fields. JwWish
 * reads those ratings when it scores food wishes. A shared null cook answers DoesNotCookThat for
 * all three ratings, zero for both prices and JwGameData.NoCookIcon for its icon.
 */
using System;
using UnityEngine;

[Serializable]
[ExecuteInEditMode]
public class JwCook : JwSerializableWeddingItem
{
    [SerializeField]
    private JwTranslatable _description;
    [SerializeField]
    private CookingQuality _meat;
    [SerializeField]
    private CookingQuality _vegetables;
    [SerializeField]
    private CookingQuality _cake;

    public override WeddingItemType type
    {
        get { return WeddingItemType.cook; }
    }

    public virtual JwTranslatable description
    {
        get { return _description; }
        set { _description = value; }
    }

    /// <summary>
    /// A fresh translation key for the new-cook message is built on every read, and assignments are
    /// ignored.
    /// </summary>
    public override JwTranslatable playerGetsThis
    {
        get
        {
            return new JwTranslatable("Cook_YouGetANewCook");
        }
        set { }
    }

    public virtual CookingQuality meat
    {
        get { return _meat; }
        set { _meat = value; }
    }
         
    public virtual CookingQuality vegetables 
    {
        get { return _vegetables; }
        set { _vegetables = value; }
    }
    
    public virtual CookingQuality cake
    {
        get { return _cake; }
        set { _cake = value; }
    }

    /// <summary>
    /// The null cook is built on first read and then reused, so every caller gets the same object
    /// and a reference comparison against JwCook.none works; the new modifier hides the base
    /// class's none, which is a different instance.
    /// </summary>
    private static JwCook _none;
    public static new JwCook none
    {
        get
        {
            if (_none == null)
            {
                _none = new Null_JwCook();
            }
            return _none;
        }
    }

    /// <summary>
    /// Every setter here discards writes, so code that treats the shared null cook as a normal cook
    /// cannot change it.
    /// </summary>
    private class Null_JwCook : JwCook
    {
        public override bool IsNullObject()
        {
            return true;
        }

        public override int price { get { return 0; } set { } }
        public override int diamondPrice { get { return 0; } set { } }
        public override string name { get { return "_null_JwSerializableWeddingItem"; } set { } }
        public override Sprite icon { get { return JwGameData.NoCookIcon; } set { } }
        public override JwTranslatable longName
        {
            get { return new JwTranslatable(string.Empty); }
            set { }
        }

        public override JwTranslatable description
        {
            get { return new JwTranslatable(string.Empty); }
            set { }
        }
        public override CookingQuality meat { get { return CookingQuality.DoesNotCookThat; } set { } }
        public override CookingQuality vegetables { get { return CookingQuality.DoesNotCookThat; } set { } }
        public override CookingQuality cake { get { return CookingQuality.DoesNotCookThat; } set { } }
    }
}
