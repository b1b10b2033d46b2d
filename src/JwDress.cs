/*
 * Describes a bride dress: a 3D prefab plus a DressIsLike rating for each of four cuts (A-line,
 * fishtail, princess and empire). JwWish divides the rating by three when a wish asks about a cut.
 * Like the other items it offers a lazily built, shared null dress. That dress reports No for
 * every cut, zero for both prices and null for its scene instance.
 */
using UnityEngine;
using System;

[Serializable]
public class JwDress : JwSerializableWeddingItem, IJwNullable
{
    public GameObject brideDress3DObject;
    [SerializeField]
    private DressIsLike _cutTypeALine;
    [SerializeField]
    private DressIsLike _cutTypeFishtail;
    [SerializeField]
    private DressIsLike _cutTypePrincess;
    [SerializeField]
    private DressIsLike _cutTypeEmpire;

    public override WeddingItemType type
    {
        get { return WeddingItemType.dress; }
    }

    public override JwTranslatable playerGetsThis
    {
        get
        {
            return new JwTranslatable("BrideDress_YouGetANewBrideDress");
        }
        set { }
    }

    public virtual DressIsLike cutTypeALine
    {
        get { return _cutTypeALine; }
        set { _cutTypeALine = value; }
    }

    public virtual DressIsLike cutTypeFishtail 
    {
        get { return _cutTypeFishtail; }
        set { _cutTypeFishtail = value; }
    }

    public virtual DressIsLike cutTypePrincess
    {
        get { return _cutTypePrincess; }
        set { _cutTypePrincess = value; }
    }

    public virtual DressIsLike cutTypeEmpire
    {
        get { return _cutTypeEmpire; }
        set { _cutTypeEmpire = value; }
    }

    /// <summary>
    /// Each read searches the scene again with GameObject.Find using the prefab's name, so it finds
    /// only an active object with exactly that name and overwrites the cached field every time;
    /// brideDress3DObject must be assigned.
    /// </summary>
    private GameObject _currentInstance;
    public virtual GameObject currentInstance
    {
        get
        {
            _currentInstance = GameObject.Find(brideDress3DObject.name);
            return _currentInstance;
        }
    }

    /// <summary>
    /// Built on first read and kept, and the setter ignores assignments, so none cannot be replaced
    /// from outside.
    /// </summary>
    private static Null_JwDress _none; 
    public static new JwDress none 
    {
        get 
        { 
            if (_none == null)
            {          	            
                _none = new Null_JwDress();
            }
            return _none;
        }
        set 
        {            
        }
    }

    /// <summary>
    /// Pins every rating and price to a neutral value and ignores writes; currentInstance skips the
    /// scene search and returns null.
    /// </summary>
    public class Null_JwDress : JwDress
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
            get{return new JwTranslatable(string.Empty);}
            set { }
        }
        public override GameObject currentInstance { get { return null; } }
        public override DressIsLike cutTypeALine { get { return DressIsLike.No; } set { } }
        public override DressIsLike cutTypeFishtail { get { return DressIsLike.No; } set { } }
        public override DressIsLike cutTypePrincess { get { return DressIsLike.No; } set { } }
        public override DressIsLike cutTypeEmpire { get { return DressIsLike.No; } set { } }                
    }
}
