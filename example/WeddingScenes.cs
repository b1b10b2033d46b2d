using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part for one wedding: the scenes that the engine would load from the game's scene files,
/// built from the scripts with the content that the inspector would hold. The example and the tests use it.
/// </summary>
public static class WeddingScenes
{
	/// <summary>
	/// Made once by Register and handed, as the same arrays, to the GameController of every screen,
	/// so a change to one item shows in every scene built later.
	/// </summary>
	public static JwCook[] cooks;
	public static JwLocation[] locations;
	public static JwDress[] dresses;
	public static JwDress[] casualDresses;
	public static JwWish[] wishes;

	// What the player sees and clicks in the scene loaded last.
	public static Button next;
	/// <summary>
	/// Each scene builder sets only its own fields; the rest keep objects of an earlier scene,
	/// which the load destroyed and which then compare equal to null.
	/// </summary>
	public static Text budget;
	public static Text diamonds;
	public static Text itemName;
	public static Text itemDescription;
	public static Text hearts;
	public static Text averageHearts;
	public static Text unlockMessage;
	public static GameObject unlockPopup;

	/// <summary>Registers the scenes of a wedding, from the progression map to the screen between weddings.</summary>
	public static void Register()
	{
		// The builders read the content arrays when a scene loads, not here, so the arrays only
		// need to exist before the first load; a second Register makes new items for the scenes
		// loaded after it.
		MakeContent();
		Host.RegisterScene("ProgressionMap", ProgressionMap);
		Host.RegisterScene("CoupleScreen", CoupleScreen);
		Host.RegisterScene("CookScreen", CookScreen);
		Host.RegisterScene("LocationScreen", LocationScreen);
		Host.RegisterScene("DressScreen", DressScreen);
		Host.RegisterScene("WeddingScreen", WeddingScreen);
		Host.RegisterScene("BetweenWeddingsScreen", BetweenWeddingsScreen);
	}

	/// <summary>The objects with the tag that the scene holds, in the order they were made.</summary>
	public static T[] Tagged<T>(string tag)
	{
		// An object without a T gives a null entry instead of being left out; inactive objects are
		// not found.
		return GameObject.FindGameObjectsWithTag(tag).Select(go => go.GetComponent<T>()).ToArray();
	}

	static void MakeContent()
	{
		// After the name come the level passed on as _aviableInLevel, the money price and the
		// diamond price; only DsDelights costs a diamond.
		cooks = new[] {
			Item(new JwCook(), "Daisy", 0, 500, 0), Item(new JwCook(), "HotsKitchen", 0, 1500, 0),
			Item(new JwCook(), "ProfMagic", 1, 1200, 0), Item(new JwCook(), "BerndTheBaker", 4, 1000, 0),
			Item(new JwCook(), "GrillingViking", 6, 1800, 0), Item(new JwCook(), "DsDelights", 8, 2000, 1) };
		// Row i belongs to cooks[i], with the columns meat, vegetables and cake, so both arrays
		// must keep the same order and length; DsDelights, for one, gets DoesNotCookThat for meat.
		CookingQuality[][] qualities = {
			new[] { CookingQuality.Poor, CookingQuality.Poor, CookingQuality.Good }, new[] { CookingQuality.Excellent, CookingQuality.Good, CookingQuality.Poor },
			new[] { CookingQuality.Good, CookingQuality.Excellent, CookingQuality.Good }, new[] { CookingQuality.Poor, CookingQuality.Poor, CookingQuality.Excellent },
			new[] { CookingQuality.Excellent, CookingQuality.Poor, CookingQuality.Poor }, new[] { CookingQuality.DoesNotCookThat, CookingQuality.Excellent, CookingQuality.Good } };
		for (int i = 0; i < cooks.Length; i++)
		{
			// Replaces the plain name that Item set, so the cooks' texts are looked up under keys
			// such as Cook_Name_Daisy.
			cooks[i].longName = new JwTranslatable("Cook_Name_" + cooks[i].name);
			cooks[i].description = new JwTranslatable("Cook_Description_" + cooks[i].name);
			cooks[i].meat = qualities[i][0];
			cooks[i].vegetables = qualities[i][1];
			cooks[i].cake = qualities[i][2];
		}
		// After the name come the level, the money price, then the location's sun, plants, water
		// and roof.
		locations = new[] {
			Location("Chapel", 0, 2000, AmountOfSun.ClosedBuilding, AmountOfPlants.FewPlants, AmountOfWater.Dry, AmountOfRoof.ClosedRoof),
			Location("Beach", 0, 3000, AmountOfSun.FullSun, AmountOfPlants.DeadStones, AmountOfWater.Sea, AmountOfRoof.OpenSky),
			Location("Garden", 2, 2500, AmountOfSun.Sunny, AmountOfPlants.Garden, AmountOfWater.Fountain, AmountOfRoof.Trees) };
		// Location always passes a diamond price of 0 to Item, so the diamond price is set
		// afterwards: the Garden costs 2500 and 1 diamond.
		locations[2].diamondPrice = 1;
		dresses = new[] { Dress("Dress_A-Line_Heart", 0, 2000), Dress("Dress_Princess_Closed", 0, 3000), Dress("Dress_Empire", 3, 2500) };
		// Cut fields not set here keep their default; the princess dress also counts a little as
		// an A-line.
		dresses[0].cutTypeALine = DressIsLike.Totally;
		dresses[1].cutTypePrincess = DressIsLike.Totally;
		dresses[1].cutTypeALine = DressIsLike.ALittle;
		dresses[2].cutTypeEmpire = DressIsLike.Totally;
		dresses[2].diamondPrice = 1;
		// The casual dress is free and open from level 0; Couple gives the bride a dress object
		// for it as well.
		casualDresses = new[] { Dress("Dress_Casual", 0, 0) };
		// Some wishes need two checks at once: a sunny place asks for sun and roof, and cake asks
		// for cake and vegetables.
		wishes = new[] {
			Wish("a sunny place", new JwWeddingChecks { sun = true, roof = true }), Wish("water", new JwWeddingChecks { water = true }),
			Wish("an A-line dress", new JwWeddingChecks { brideCutALine = true }), Wish("a princess dress", new JwWeddingChecks { brideCutPrincess = true }),
			Wish("good meat", new JwWeddingChecks { foodMeat = true }), Wish("cake", new JwWeddingChecks { foodCake = true, foodVegetables = true }) };
	}

	static T Item<T>(T item, string name, int level, int price, int diamondPrice) where T : JwSerializableWeddingItem
	{
		item.name = name;
		item.longName = new JwTranslatable(name);
		item.price = price;
		item.diamondPrice = diamondPrice;
		item.icon = new Sprite { name = name };
		Host.Set(item, "_aviableInLevel", level);
		return item;
	}

	static JwLocation Location(string name, int level, int price, AmountOfSun sun, AmountOfPlants plants, AmountOfWater water, AmountOfRoof roof)
	{
		JwLocation location = Item(new JwLocation(), name, level, price, 0);
		location.amountsOfSun = sun;
		location.amountsOfPlants = plants;
		location.amountsOfWater = water;
		location.amountsOfRoof = roof;
		location.skyboxMaterial = new Material { name = name + "Sky" };
		location.ambientLight = new Color(0.5f, 0.5f, 0.4f);
		GameObject place = Host.KeepAsAsset(new GameObject("Location_" + name));
		PlaceCamera(Child("OverviewCam", place), "LocationCam_Overview", new Vector3(0f, 10f, -20f), 70f);
		PlaceCamera(Child("CeremonyCam", place), "LocationCam_Ceremony", new Vector3(0f, 2f, -5f), 40f);
		// The arch on the wedding screen is moved to the object with this tag.
		Child("Altar", place).tag = "AltarSpot";
		location.location3DObject = place;
		return location;
	}

	static JwDress Dress(string name, int level, int price)
	{
		JwDress dress = Item(new JwDress(), name, level, price, 0);
		dress.brideDress3DObject = Host.KeepAsAsset(new GameObject(name));
		return dress;
	}

	static JwWish Wish(string name, JwWeddingChecks checks)
	{
		return new JwWish { name = name, neccessaryChecks = checks, symbol = new Texture { name = name } };
	}

	/// <summary>A UI object, under the parent when one is given.</summary>
	public static GameObject Child(string name, GameObject parent, string tag = "Untagged")
	{
		GameObject go = new GameObject(name, typeof(RectTransform));
		go.tag = tag;
		// SetParent keeps the world position, and a new object starts at the origin: under a
		// parent at (0, 10, -20) the child's localPosition becomes (0, -10, 20).
		if (parent != null) go.transform.SetParent(parent.transform);
		return go;
	}

	static Text Label(string name, GameObject parent = null)
	{
		return Child(name, parent).AddComponent<Text>();
	}

	static void PlaceCamera(GameObject go, string tag, Vector3 position, float fieldOfView)
	{
		go.tag = tag;
		go.transform.position = position;
		go.AddComponent<Camera>().fieldOfView = fieldOfView;
	}

	/// <summary>The GameController of every screen, with the screen that its next button loads.</summary>
	static JwScreenChangeConditions Controller(string nextScreen)
	{
		GameObject controller = Child("GameController", null, "GameController");
		JwGameData data = controller.AddComponent<JwGameData>();
		// Levels 0 to 20; the key positions below sit at levels 0, 5, 10 and 20.
		data.startLevelPathAtInput = 0;
		data.endLevelPathAtInput = 20;
		data.keyLevelInfosInput = new[] {
			new JwMapPosition(0, new Vector2(0.1f, 0.1f), "Start"), new JwMapPosition(5, new Vector2(0.5f, 0.3f), "Village"),
			new JwMapPosition(10, new Vector2(0.3f, 0.6f), "Lake"), new JwMapPosition(20, new Vector2(0.8f, 0.9f), "Castle") };
		data.allCooksInput = cooks;
		data.allLocationsInput = locations;
		data.allBrideDressesInput = dresses;
		data.allCasualBrideDressesInput = casualDresses;
		data.allWishesInput = wishes;
		Jw_VideoOpportunityOnMap video = new Jw_VideoOpportunityOnMap();
		// The single video opportunity is set for level 5.
		Host.Set(video, "_aviableInLevel", 5);
		data.allVideoOpportunitiesInput = new[] { video };
		data.NoCookIconInput = new Sprite { name = "NoCook" };
		data.NoLocationIconInput = new Sprite { name = "NoLocation" };
		controller.AddComponent<JwPlayerVariables>();
		controller.AddComponent<JwCurrentSelectedItem>();
		JwChangeScreen changeScreen = controller.AddComponent<JwChangeScreen>();
		// The screens form a loop: ProgressionMap, CoupleScreen, CookScreen, LocationScreen,
		// DressScreen, WeddingScreen, BetweenWeddingsScreen, then back to ProgressionMap.
		Host.Set(changeScreen, "_nextScreenInGameProgression", nextScreen);
		GameObject button = Child("NextButton", null, "Ui_NextScreenButton");
		Image image = button.AddComponent<Image>();
		// Overwritten by each scene built, so it holds the next button of the scene built last.
		next = button.AddComponent<Button>();
		next.onClick.AddListener(changeScreen.loadNextScreen);
		button.AddComponent<JwNextScreenButtonActivation>().thisButton = next;
		JwAdjustColorOfImageToButton color = button.AddComponent<JwAdjustColorOfImageToButton>();
		color.image = image;
		color.button = next;
		button.AddComponent<JwPulsateUiElement>();
		return controller.AddComponent<JwScreenChangeConditions>();
	}

	/// <summary>Shows the budget left after the items that the calculator counts, and the diamonds left.</summary>
	static void Budget(bool dress, bool location, bool cook)
	{
		JwShowCurrentBudget budgetScript = Child("Budget", null).AddComponent<JwShowCurrentBudget>();
		budget = budgetScript.gameObject.AddComponent<Text>();
		budgetScript.remainingBudgetCalculator = new JwRemainingBudgetCalculator { includeDress = dress, includeLocation = location, includeCook = cook };
		JwShowPlayersDiamonds diamondScript = Child("Diamonds", null).AddComponent<JwShowPlayersDiamonds>();
		diamonds = diamondScript.gameObject.AddComponent<Text>();
		// One calculator serves both displays, so the diamonds left are counted over the same
		// items as the budget.
		diamondScript.remainingDiamondsCalculator = budgetScript.remainingBudgetCalculator;
	}

	static T Person<T>(string name, string tag) where T : JwRandomizedPerson
	{
		GameObject person = Child(name, null, tag);
		T script = person.AddComponent<T>();
		GameObject joint = person;
		// Builds the chain metarig, hips, spine, chest, neck and head, each a child of the one
		// before; joint ends at the head.
		foreach (string bone in new[] { "metarig", "hips", "spine", "chest", "neck", "head" }) joint = Child(bone, joint);
		// Every bone above sits at the origin, so the head also ends at (50, 60, 0) in the world.
		joint.transform.localPosition = new Vector3(50f, 60f, 0f);
		script.hairStyles = new[] { Child("Hair_Long", person), Child("Hair_Short", person) };
		script.bodyPartsOfSkin = new[] { Child("Body", person) };
		// Renderers go only on the hair and body objects, not on the bones.
		foreach (GameObject mesh in script.hairStyles.Concat(script.bodyPartsOfSkin)) mesh.AddComponent<Renderer>();
		script.hairColors = new[] { new Material { name = "Blond" }, new Material { name = "Brown" } };
		script.skinColors = new[] { new Material { name = "Light" }, new Material { name = "Tanned" } };
		script.civilianMaterials = new[] { new Material { name = "Blue" }, new Material { name = "Grey" } };
		return script;
	}

	static void Couple()
	{
		JwRandomizedBride bride = Person<JwRandomizedBride>("Bride", "Bride");
		// One child per dress, casual ones included, each named as the dress's object: four with
		// this content, Dress_Empire among them.
		foreach (JwDress dress in dresses.Concat(casualDresses)) Child(dress.brideDress3DObject.name, bride.gameObject, "IsAWeddingDress").AddComponent<Renderer>();
		Person<JwRandomizedGroom>("Groom", "Groom");
	}

	static void ProgressionMap()
	{
		Controller("CoupleScreen");
		// The icon is not placed in the scene itself; it is handed to the map view below.
		GameObject iconObject = Host.KeepAsAsset(Child("LevelIcon", null, "LevelIcon"));
		iconObject.AddComponent<Image>();
		Button button = iconObject.AddComponent<Button>();
		iconObject.AddComponent<JwPulsateUiElement>();
		iconObject.AddComponent<AudioSource>();
		JwMapLevelIconForProgressionMap icon = iconObject.AddComponent<JwMapLevelIconForProgressionMap>();
		foreach (string sprite in new[] { "unspecial", "location", "dress", "cook", "video" })
		{
			// Ten fields are set by name; "location", for one, fills _locationEmpty and
			// _locationReached.
			Host.Set(icon, "_" + sprite + "Empty", new Sprite { name = sprite + "Empty" });
			Host.Set(icon, "_" + sprite + "Reached", new Sprite { name = sprite + "Reached" });
		}
		icon.IndicatorForNumberOfHearts = Label("Hearts", iconObject);
		button.onClick.AddListener(icon.onClickStartRightWedding);
		JwDistributeLevelsOnMap view = Child("MapView", null).AddComponent<JwDistributeLevelsOnMap>();
		view.map = Child("Map", view.gameObject).AddComponent<Image>();
		view.mapLevelIcon = icon;
	}

	static void CoupleScreen()
	{
		JwScreenChangeConditions conditions = Controller("CookScreen");
		conditions.testIfEnoughTimeHasGoneBy = true;
		// Half a second on this screen, against six seconds on the wedding screen.
		conditions.timeToWaitAfterLevelLoad = 0.5f;
		conditions.gameObject.AddComponent<JwStartNewWedding>();
		conditions.gameObject.AddComponent<JwTutorialForCoupleScreen>();
		Couple();
		Child("BrideBigWish", null).AddComponent<JwShowWishBrideBig>().gameObject.AddComponent<GUITexture>();
		Child("BrideSmallWish", null).AddComponent<JwShowWishBrideSmall>().gameObject.AddComponent<GUITexture>();
		Child("GroomBigWish", null).AddComponent<JwShowWishGroomBig>().gameObject.AddComponent<GUITexture>();
		Child("GroomSmallWish", null).AddComponent<JwShowWishGroomSmall>().gameObject.AddComponent<GUITexture>();
		// Nothing is chosen yet, so no item is counted.
		Budget(false, false, false);
	}

	/// <summary>A choice screen: the list of items, its buttons made from a prefab, and the next button's gates.</summary>
	static void ChoiceScreen<T>(string nextScreen, bool dress, bool location) where T : JwFillUiScrollList
	{
		JwScreenChangeConditions conditions = Controller(nextScreen);
		conditions.testIfItemIsCheapEnough = true;
		conditions.testIfUserBoughtAnItem = true;
		// The cook always counts; the location counts from the location screen on, and the dress
		// only on the dress screen. The gate and the display get separate calculators with the
		// same settings.
		conditions.remainingBudget = new JwRemainingBudgetCalculator { includeDress = dress, includeLocation = location, includeCook = true };
		Budget(dress, location, true);
		// The list's item buttons are made from this sample, which is kept as an asset instead of
		// being shown itself.
		GameObject sample = Host.KeepAsAsset(Child("ItemButton", null, "ListButton"));
		Button button = sample.AddComponent<Button>();
		sample.AddComponent<LayoutElement>();
		JwScrollListButton listButton = sample.AddComponent<JwScrollListButton>();
		listButton.button = button;
		listButton.weddingItemIcon = sample.AddComponent<Image>();
		listButton.priceGroup = Child("Price", sample).AddComponent<JwPriceGroup>();
		listButton.priceGroup.priceUiText = Label("Money", listButton.priceGroup.gameObject);
		listButton.priceGroup.diamondUiText = Label("Diamonds", listButton.priceGroup.gameObject);
		button.onClick.AddListener(listButton.DoThisWhenClicked);
		T list = Child("List", null).AddComponent<T>();
		list.sampleButton = sample;
		list.contentPanel = Child("Content", list.gameObject).transform;
		Label("Price", null).gameObject.AddComponent<JwShowPriceOfSelectedItem>();
		Label("DiamondPrice", null).gameObject.AddComponent<JwShowDiamondPriceOfSelectedItem>();
		Child("Guests", null, "Guests");
	}

	static void CookScreen()
	{
		ChoiceScreen<JwFillUiScrollListWithCooks>("LocationScreen", false, false);
		itemName = Label("CookName");
		itemName.gameObject.AddComponent<JwShowNameOnCookSelection>();
		itemDescription = Label("CookDescription");
		itemDescription.gameObject.AddComponent<JwShowDescriptionOnCookSelection>();
		Child("CookIcon", null).AddComponent<Image>().gameObject.AddComponent<JwShowItemIconOnItemSelection>();
		foreach (FoodType food in new[] { FoodType.meat, FoodType.vegetables, FoodType.cake })
		{
			foreach (CookingQuality quality in new[] { CookingQuality.Poor, CookingQuality.Good, CookingQuality.Excellent })
			{
				// Three foods times three qualities give nine bars, named like meatBarPoor;
				// DoesNotCookThat gets no bar.
				GameObject bar = Child(food + "Bar" + quality, null, "QualityBar");
				bar.AddComponent<CanvasGroup>();
				JwShowFoodQualityOnCookSelection show = bar.AddComponent<JwShowFoodQualityOnCookSelection>();
				show.foodTypeToCheckFor = food;
				show.thisBarIndicatesQualityOfLevel = quality;
			}
		}
	}

	static void LocationScreen()
	{
		ChoiceScreen<JwFillUiScrollListWithLocations>("DressScreen", false, true);
	}

	static void DressScreen()
	{
		Couple();
		ChoiceScreen<JwFillUiScrollListWithBrideDresses>("WeddingScreen", true, true);
	}

	static void WeddingScreen()
	{
		JwScreenChangeConditions conditions = Controller("BetweenWeddingsScreen");
		conditions.testIfEnoughTimeHasGoneBy = true;
		conditions.timeToWaitAfterLevelLoad = 6f;
		GameObject camera = Child("Main Camera", null, "MainCamera");
		camera.AddComponent<Camera>();
		camera.AddComponent<JwCameraFlight>();
		Couple();
		// Six hearts, all tagged FlyingHeart.
		for (int i = 0; i < 6; i++)
		{
			GameObject heart = Child("Heart" + i, null, "FlyingHeart");
			heart.AddComponent<CanvasGroup>();
			heart.AddComponent<AudioSource>();
			heart.AddComponent<JwUiFlyingHeart>();
		}
		Child("HeartTarget", null, "TargetOfUiHearts").transform.position = new Vector3(500f, 900f, 0f);
		hearts = Label("HeartCounter");
		hearts.gameObject.tag = "HeartCounter";
		hearts.gameObject.AddComponent<JwUiWriteCurrentHearts>();
		Child("Hearts", null).AddComponent<JwLetHeartsFly>();
		conditions.gameObject.AddComponent<JwEndScreenWedding>();
		JwGetDiamondForFullHearts fullHearts = conditions.gameObject.AddComponent<JwGetDiamondForFullHearts>();
		fullHearts.popup = Child("FullHeartsPopup", null);
		JwWeddingCombiner combiner = conditions.gameObject.AddComponent<JwWeddingCombiner>();
		// Counts all three items, as the dress screen does.
		combiner.remainingDiamondsCalculator = new JwRemainingBudgetCalculator { includeDress = true, includeLocation = true, includeCook = true };
		// AltarSpot is the tag that Location gives to the Altar child of each location's object.
		Child("Arch", null, "HasToBePlacedOnTags").AddComponent<JwMoveObjectToTag>().tagName = "AltarSpot";
		foreach (FoodType food in new[] { FoodType.meat, FoodType.vegetables, FoodType.cake })
		{
			foreach (CookingQuality quality in new[] { CookingQuality.Poor, CookingQuality.Good, CookingQuality.Excellent })
			{
				// Nine dishes, one per food and quality, named like cakeDishExcellent.
				JwShowFood dish = Child(food + "Dish" + quality, null, "Dish").AddComponent<JwShowFood>();
				dish.foodType = food;
				dish.quality = quality;
			}
		}
	}

	static void BetweenWeddingsScreen()
	{
		Controller("ProgressionMap").gameObject.AddComponent<JwStartScreenBetweenWeddings>();
		averageHearts = Label("AverageHearts");
		averageHearts.gameObject.AddComponent<JwShowAverageHeartsPerWedding>();
		JwPopupNewItemForPlayer popup = Child("NewItem", null).AddComponent<JwPopupNewItemForPlayer>();
		// The popup, its message and its icon are reached through these statics; Message and Icon
		// sit under the popup.
		unlockPopup = popup.popup = Child("NewItemPopup", null);
		unlockMessage = popup.message = Label("Message", popup.popup);
		popup.itemIcon = Child("Icon", popup.popup).AddComponent<Image>();
	}
}
