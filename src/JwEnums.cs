using UnityEngine;

/// <summary>
/// Has no members; it exists only as a component type.
/// </summary>
public class JwEnums : MonoBehaviour {
}

// Each scale rises from 0 to 3: JwWish scores a trait as (int)value / 3, and
// JwShowFoodQualityOnCookSelection compares qualities by their order.
public enum CookingQuality { DoesNotCookThat, Poor, Good, Excellent }

public enum DressIsLike { No, ALittle, Mostly, Totally }

public enum AmountOfSun { ClosedBuilding, Shady, Sunny, FullSun }

public enum AmountOfPlants { DeadStones, FewPlants, SomePlants, Garden }

public enum AmountOfWater { Dry, Fountain, Lake, Sea }

public enum AmountOfRoof { OpenSky, Trees, Tent, ClosedRoof }

public enum FoodType { meat, vegetables, cake }

public enum WeddingItemType { undefined, dress, location, cook }
