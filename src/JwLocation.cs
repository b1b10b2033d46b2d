/*
 * Describes a wedding location. It holds the prefab placed in the scene, the skybox and ambient
 * light applied when it is selected, and four enum ratings (sun, plants, water and roof) that
 * JwWish turns into heart scores. Like the other item types, it has a lazily built shared null
 * location. JwWish compares against that object and refuses to score when no location is set.
 */
using System;
using UnityEngine;

[Serializable]
public class JwLocation : JwSerializableWeddingItem
{
    public Material skyboxMaterial;
    /// <summary>
    /// The default ambient colour is a dark grey, 0.1 per channel, for locations that do not set
    /// their own.
    /// </summary>
    public Color ambientLight = new Color(0.1f, 0.1f, 0.1f);
    [SerializeField]
    private GameObject _location3DObject;
    
    [SerializeField]
    private AmountOfSun _amountsOfSun;
    [SerializeField]
    private AmountOfPlants _amountsOfPlants;
    [SerializeField]
    private AmountOfWater _amountsOfWater;
    [SerializeField]
    private AmountOfRoof _amountsOfRoof;

    public override WeddingItemType type
    {
        get { return WeddingItemType.location; }
    }

    public override JwTranslatable playerGetsThis
    {
        get
        {
            return new JwTranslatable("Location_YouGetANewLocation");
        }
        set { }
    }

    public virtual GameObject location3DObject
    {
        get { return _location3DObject; }
        set { _location3DObject = value; }
    }

    public virtual AmountOfSun amountsOfSun
    {
        get { return _amountsOfSun; }
        set { _amountsOfSun = value; }
    }

    public virtual AmountOfPlants amountsOfPlants
    {
        get { return _amountsOfPlants; }
        set { _amountsOfPlants = value; }
    }

    public virtual AmountOfWater amountsOfWater
    {
        get { return _amountsOfWater; }
        set { _amountsOfWater = value; }
    }

    public virtual AmountOfRoof amountsOfRoof
    {
        get { return _amountsOfRoof; }
        set { _amountsOfRoof = value; }
    }

    //////////////////////// NULL-OBJECT /////////////////////////

    private static JwLocation _none;
    /// <summary>
    /// The shared null location is created on first access; its reference identity matters because
    /// JwWish.calculateHearts tests location == JwLocation.none.
    /// </summary>
    public static new JwLocation none
    {
        get
        {
            if (_none == null)
            {
                _none = new Null_JwLocation();
            }
            return _none;
        }
    }

    /// <summary>
    /// Returns fixed ratings and ignores writes. Its location3DObject is created as an empty
    /// GameObject on first read and kept in the inherited field, so callers that instantiate the
    /// location prefab get a real object rather than null.
    /// </summary>
    private class Null_JwLocation : JwLocation
    {
        public override bool IsNullObject()
        {
            return true;
        }

        public override int price { get { return 0; } set { } }
        public override int diamondPrice { get { return 0; } set { } }
        public override string name { get { return "_null_JwSerializableWeddingItem"; } set { } }
        public override Sprite icon { get { return JwGameData.NoLocationIcon; } set { } }
        public override JwTranslatable longName
        {
            get { return new JwTranslatable(string.Empty); }
            set { }
        }
         public override AmountOfSun amountsOfSun
        {
             get { return AmountOfSun.ClosedBuilding; } set { }
        }
         public override AmountOfPlants amountsOfPlants
        {
             get { return AmountOfPlants.DeadStones; } set { }
        }
         public override AmountOfWater amountsOfWater
        {
             get { return AmountOfWater.Dry; } set { }
        }
         public override AmountOfRoof amountsOfRoof
        {
             get { return AmountOfRoof.OpenSky; } set { }
        }
         public override GameObject location3DObject
         {
             get { if (_location3DObject == null) _location3DObject = new GameObject("GameObjectOfNullLocation"); return _location3DObject; } set { } 
         }        
    }   
}
