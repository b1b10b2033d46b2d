/*
 * Plays the screens of one wedding, J5 to J15, by loading the real scenes or building small ones
 * with Game.Load, advancing frames with Game.Frames, pressing buttons through onClick.Invoke and
 * then reading back the shown UI and the static state in JwWedding and JwPlayerVariables.
 * Time-based effects such as camera flights, flying hearts and popups are checked by how many
 * frames have passed, so the frame counts in each test are part of what it asserts. Shown tests
 * whether a named object exists, and Distance measures the sum of the absolute differences of two
 * points.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>J5 to J15: the screens of one wedding, as the example's scenes join the scripts.</summary>
public class WeddingTests
{
	static bool Shown(string name) { return GameObject.Find(name) != null; }

	static float Distance(Vector2 a, Vector2 b) { return System.Math.Abs(a.x - b.x) + System.Math.Abs(a.y - b.y); }

	[Fact]
	public void J5_TheMapShowsTheLevelsAndStartsTheWeddingOfAReachableOne()
	{
		Game.Wedding(2, 2);
		Screen.SetResolution(100, 100, false);
		PlayerPrefs.SetInt("heartsAtStep2", 3);
		Application.LoadLevel("ProgressionMap");
		Game.Frames(2);
		JwMapLevelIconForProgressionMap[] icons = WeddingScenes.Tagged<JwMapLevelIconForProgressionMap>("LevelIcon");
		// The map holds icons for levels 0 to 20, found in level order.
		Assert.Equal(Enumerable.Range(0, 21), icons.Select(icon => icon.level));
		// Icon 5 is anchored at the same key position that the rule test checks for level 5.
		Assert.Equal(new Vector2(0.5f, 0.3f), ((RectTransform)icons[5].transform).anchorMin);
		Assert.Equal(1f, icons[2].GetComponent<Image>().color.a);
		// Icon 2 is fully opaque while icon 4 is drawn at half alpha.
		Assert.Equal(0.5f, icons[4].GetComponent<Image>().color.a);
		Assert.Equal("cookReached", icons[1].GetComponent<Image>().sprite.name);
		Assert.Equal("dressEmpty", icons[3].GetComponent<Image>().sprite.name);
		Assert.Equal("videoEmpty", icons[5].GetComponent<Image>().sprite.name);
		Assert.Equal("unspecialEmpty", icons[7].GetComponent<Image>().sprite.name);
		// Icon 5 is drawn at 64 by 64 and icon 7 at 32 by 32.
		Assert.Equal(new Vector2(64f, 64f), ((RectTransform)icons[5].transform).sizeDelta);
		Assert.Equal(new Vector2(32f, 32f), ((RectTransform)icons[7].transform).sizeDelta);
		// The heart count 3 stored under "heartsAtStep2" shows on icon 2.
		Assert.Equal("3", icons[2].IndicatorForNumberOfHearts.text);
		Assert.True(icons[3].GetComponent<JwPulsateUiElement>().pulsateByPixels);
		// Icon 2 starts as "locationEmpty" and only turns "reached" after the frames below.
		Assert.Equal("locationEmpty", icons[2].GetComponent<Image>().sprite.name);
		Assert.False(icons[2].GetComponent<AudioSource>().isPlaying);

		RectTransform view = GameObject.Find("MapView").GetComponent<RectTransform>();
		Vector2 target = JwGameData.levelMapPositionByNumberAdvanced(2);
		// The view's pivot is measured against level 2's map position before the view moves.
		float startDistance = Distance(view.pivot, target);
		Game.Frames(19);
		Assert.Equal("locationReached", icons[2].GetComponent<Image>().sprite.name);
		Assert.True(icons[2].GetComponent<AudioSource>().isPlaying);
		// After 19 more frames icon 2 shows as reached, plays its sound, and the pivot has covered
		// more than 90 percent of the distance to it.
		Assert.True(Distance(view.pivot, target) < 0.1f * startDistance);

		icons[5].GetComponent<Button>().onClick.Invoke();
		// Clicking icon 5 leaves the player on the map, while icon 3 opens the couple screen and
		// sets level 3 as the one played.
		Assert.Equal("ProgressionMap", Application.loadedLevelName);
		icons[3].GetComponent<Button>().onClick.Invoke();
		Assert.Equal("CoupleScreen", Application.loadedLevelName);
		Assert.Equal(3, JwPlayerVariables.levelCurrentlyPlayed);
		// Puts back the 600 by 960 resolution changed at the start of the test.
		Screen.SetResolution(600, 960, false);
	}

	[Fact]
	public void J6_ACoupleHasABudgetOneLookAndTheSameWishesForTheSameLevel()
	{
		Game.Wedding(3, 4);
		Application.LoadLevel("CoupleScreen");
		Game.Frames(6);
		int budget = int.Parse(WeddingScenes.budget.text);
		// The couple's budget is a whole number of thousands from 5000 to 15000.
		Assert.InRange(budget, 5000, 15000);
		Assert.Equal(0, budget % 1000);
		JwRandomizedBride bride = GameObject.FindGameObjectWithTag("Bride").GetComponent<JwRandomizedBride>();
		Assert.Single(bride.hairStyles, hair => hair.GetComponent<Renderer>().enabled);
		// Of all wedding dresses only "Dress_Casual" is rendered.
		Assert.Equal(new[] { "Dress_Casual" }, GameObject.FindGameObjectsWithTag("IsAWeddingDress").Where(d => d.GetComponent<Renderer>().enabled).Select(d => d.name));
		Assert.Same(JwWedding.currentWedding.brideData.bigWish.symbol, GameObject.Find("BrideBigWish").GetComponent<GUITexture>().texture);
		Assert.Same(JwWedding.currentWedding.groomData.smallWish.symbol, GameObject.Find("GroomSmallWish").GetComponent<GUITexture>().texture);
		Assert.True(GameObject.FindGameObjectWithTag("Ui_NextScreenButton").GetComponent<JwPulsateUiElement>().pulsate);
		Assert.True(WeddingScenes.next.interactable);
		// Records the hair style and two wish names, to compare after the scene is loaded again.
		string couple = bride.hairStyleNumber + JwWedding.currentWedding.brideData.bigWish.name + JwWedding.currentWedding.groomData.smallWish.name;

		Application.LoadLevel("CoupleScreen");
		JwRandomizedGroom groom = GameObject.FindGameObjectWithTag("Groom").GetComponent<JwRandomizedGroom>();
		// The groom's hair colors and civilian materials are emptied before his first frame.
		groom.hairColors = new Material[0];
		groom.civilianMaterials = new Material[0];
		Game.Frames(1);
		bride = GameObject.FindGameObjectWithTag("Bride").GetComponent<JwRandomizedBride>();
		// Loading the same level again gives the same hair style and wishes.
		Assert.Equal(couple, bride.hairStyleNumber + JwWedding.currentWedding.brideData.bigWish.name + JwWedding.currentWedding.groomData.smallWish.name);
		// Even with those arrays empty, the groom shows exactly one hair style.
		Assert.Single(groom.hairStyles, hair => hair.GetComponent<Renderer>().enabled);
	}

	[Fact]
	public void J7_AClickOnAnUnlockedCookMakesItTheWeddingsCookAndShowsIt()
	{
		Game.Wedding(0, 1);
		Application.LoadLevel("CookScreen");
		Game.Frames(2);
		Button[] items = WeddingScenes.Tagged<Button>("ListButton");
		// Two cooks are listed, the second priced at 1500, and nothing is selected until a click.
		Assert.Equal(2, items.Length);
		Assert.Equal("1500", items[1].GetComponent<JwScrollListButton>().priceGroup.priceUiText.text);
		Assert.Same(JwCook.none, GameObject.FindGameObjectWithTag("GameController").GetComponent<JwCurrentSelectedItem>().selectedItem);

		items[0].onClick.Invoke();
		Game.Frames(1);
		Assert.Same(WeddingScenes.cooks[0], JwWedding.currentWedding.cook);
		Assert.Equal("Daisy the Coffee-Barrista", WeddingScenes.itemName.text);
		Assert.StartsWith("Not an expert cook", WeddingScenes.itemDescription.text);
		// The cook's skill bars show by alpha: meat at poor, cake at good.
		Assert.Equal(1f, GameObject.Find("meatBarPoor").GetComponent<CanvasGroup>().alpha);
		Assert.Equal(0f, GameObject.Find("meatBarGood").GetComponent<CanvasGroup>().alpha);
		Assert.Equal(1f, GameObject.Find("cakeBarGood").GetComponent<CanvasGroup>().alpha);
		Assert.Equal(0f, GameObject.Find("cakeBarExcellent").GetComponent<CanvasGroup>().alpha);
		Assert.Equal("Daisy", GameObject.Find("CookIcon").GetComponent<Image>().sprite.name);
		// The chosen cook's price reads 500.
		Assert.Equal("500", GameObject.Find("Price").GetComponent<Text>().text);
	}

	[Fact]
	public void J8_ALocationClickPutsItIntoTheSceneAndTheWedding()
	{
		Game.Wedding(0, 1);
		Application.LoadLevel("LocationScreen");
		Game.Frames(1);
		Button[] items = WeddingScenes.Tagged<Button>("ListButton");
		// A second location clicked after a first replaces it, leaving one instance, the chapel.
		items[1].onClick.Invoke();
		Game.Frames(1);
		items[0].onClick.Invoke();
		Game.Frames(1);
		Assert.Equal(new[] { "Location_Chapel(Clone)" }, GameObject.FindGameObjectsWithTag("CurrentLocation").Select(go => go.name));
		Assert.Same(WeddingScenes.locations[0], JwWedding.currentWedding.location);
		Assert.False(Shown("Guests"));
		// The chapel also sets the skybox and an ambient light whose blue part is 0.4.
		Assert.Equal("ChapelSky", RenderSettings.skybox.name);
		Assert.Equal(0.4f, RenderSettings.ambientLight.b);
	}

	[Fact]
	public void J8_OnTheLocationMapAClickShowsTheLocationsPreviewUnlessItIsLocked()
	{
		Game.Wedding(0, 1);
		Image preview = null;
		Game.Load("LocationMap", () =>
		{
			GameObject controller = Game.Object("GameController", "GameController");
			JwGameData data = controller.AddComponent<JwGameData>();
			// A small map with key levels 0 and 5, its path ending at level 5.
			data.keyLevelInfosInput = new[] { new JwMapPosition(0, new Vector2(0.1f, 0.1f), "Start"), new JwMapPosition(5, new Vector2(0.5f, 0.5f), "End") };
			data.endLevelPathAtInput = 5;
			data.allLocationsInput = WeddingScenes.locations;
			data.NoLocationIconInput = new Sprite { name = "NoLocation" };
			controller.AddComponent<JwCurrentSelectedItem>();
			GameObject icon = Host.KeepAsAsset(Game.Object("LocationIcon", "LevelIcon"));
			icon.AddComponent<Image>();
			icon.AddComponent<Button>();
			icon.AddComponent<JwPulsateUiElement>();
			JwDistributeLocations view = Game.Object("LocationMap").AddComponent<JwDistributeLocations>();
			view.map = Game.Object("Map").AddComponent<Image>();
			view.mapLevelIcon = icon.AddComponent<JwMapLevelIconForLocationMap>();
			view.locationPreview = preview = Game.Object("Preview").AddComponent<Image>();
		});
		Game.Frames(1);
		Button[] icons = WeddingScenes.Tagged<Button>("LevelIcon");
		Assert.True(icons[2].GetComponent<JwPulsateUiElement>().pulsateByPixels);
		// While level 2 is not yet reachable, a click shows the NoLocation sprite and leaves the
		// location at JwLocation.none.
		icons[2].onClick.Invoke();
		Assert.Equal("NoLocation", preview.sprite.name);
		Assert.Same(JwLocation.none, JwWedding.currentWedding.location);

		JwPlayerVariables.highestFinishedLevel = 2;
		icons[2].onClick.Invoke();
		// Once level 2 is finished, its icon shows the garden and sets locations[2] as the
		// wedding's location.
		Assert.Equal("Garden", preview.sprite.name);
		Assert.Same(WeddingScenes.locations[2], JwWedding.currentWedding.location);
		// Icon 3 is still locked, so its click changes neither the preview nor the location.
		icons[3].onClick.Invoke();
		Assert.Equal("Garden", preview.sprite.name);
		Assert.Same(WeddingScenes.locations[2], JwWedding.currentWedding.location);
	}

	[Fact]
	public void J9_ADressClickDressesTheBrideAndStoresTheDress()
	{
		Game.Wedding(0, 1);
		Application.LoadLevel("DressScreen");
		Game.Frames(1);
		WeddingScenes.Tagged<Button>("ListButton")[1].onClick.Invoke();
		// Only "Dress_Princess_Closed" stays rendered after the second dress is clicked.
		Assert.Equal(new[] { "Dress_Princess_Closed" }, GameObject.FindGameObjectsWithTag("IsAWeddingDress").Where(d => d.GetComponent<Renderer>().enabled).Select(d => d.name));
		Assert.Same(WeddingScenes.dresses[1], JwWedding.currentWedding.brideData.dress);
	}

	[Fact]
	public void J10_TheNextButtonWaitsForAnItemThatTheBudgetAndTheDiamondsAllow()
	{
		Game.Wedding(8, 9);
		// With no diamonds, the next button starts disabled and drawn at the alpha of its disabled
		// color.
		JwPlayerVariables.diamondsCurrently = 0;
		Application.LoadLevel("CookScreen");
		Game.Frames(1);
		Assert.False(WeddingScenes.next.interactable);
		Assert.Equal(WeddingScenes.next.colors.disabledColor.a, WeddingScenes.next.GetComponent<Image>().color.a);

		Button[] items = WeddingScenes.Tagged<Button>("ListButton");
		items[5].onClick.Invoke();
		Game.Frames(1);
		// Cook 5 costs one diamond, so with none left the counter shows -1 and the button stays
		// disabled.
		Assert.Equal("-1", WeddingScenes.diamonds.text);
		Assert.Equal("1", GameObject.Find("DiamondPrice").GetComponent<Text>().text);
		Assert.False(WeddingScenes.next.interactable);

		items[0].onClick.Invoke();
		Game.Frames(1);
		// Cook 0 costs 500, so the budget text drops by 500 and the button turns on at full alpha.
		Assert.Equal((JwWedding.currentWedding.budget - 500).ToString(), WeddingScenes.budget.text);
		Assert.True(WeddingScenes.next.interactable);
		Assert.Equal(1f, WeddingScenes.next.GetComponent<Image>().color.a);
	}

	[Fact]
	public void J11_ADiamondBuysBudgetOnlyWhenMoneyIsShortAndADiamondIsLeft()
	{
		Game.Wedding(0, 1);
		Application.LoadLevel("CookScreen");
		GameObject window = Game.Object("BudgetPopup");
		Jw_PopupWantBudget_Presentation popup = Game.Object("BudgetPopupLogic").AddComponent<Jw_PopupWantBudget_Presentation>();
		popup.popupWindow = window;
		JwExchangeDiamondForBudget exchange = window.AddComponent<JwExchangeDiamondForBudget>();
		Game.Frames(1);
		JwWedding.currentWedding.budget = 1000;
		// Cook 0 fits in a budget of 1000, so no popup is shown.
		WeddingScenes.Tagged<Button>("ListButton")[0].onClick.Invoke();
		popup.ShowPopupIfSensible();
		Assert.False(window.activeSelf);

		WeddingScenes.Tagged<Button>("ListButton")[1].onClick.Invoke();
		popup.ShowPopupIfSensible();
		// Cook 1 costs more than 1000, so the popup opens.
		Assert.True(window.activeSelf);
		exchange.exchangeDiamondForBudget();
		popup.HidePopup();
		// One exchange raises the budget from 1000 to 6000.
		Assert.Equal(6000, JwWedding.currentWedding.budget);
		Assert.Equal(4, JwPlayerVariables.diamondsCurrently);

		JwPlayerVariables.diamondsCurrently = 0;
		JwWedding.currentWedding.budget = 1000;
		// Without a diamond the popup stays hidden, and an exchange only logs and keeps the budget
		// at 1000.
		popup.ShowPopupIfSensible();
		Assert.False(window.activeSelf);
		Assert.Contains("there are not enough diamonds here", Game.Log(exchange.exchangeDiamondForBudget));
		Assert.Equal(1000, JwWedding.currentWedding.budget);
	}

	[Fact]
	public void J12_TheCeremonyBuildsTheLocationTakesTheDiamondsAndFliesTheCamera()
	{
		Game.Wedding(2, 3);
		Game.Ceremony(WeddingScenes.cooks[1], WeddingScenes.locations[2], WeddingScenes.dresses[0]);
		Game.Frames(1);
		// The ceremony builds the garden location and its skybox, and takes diamonds, leaving 4.
		Assert.NotNull(GameObject.Find("Location_Garden(Clone)"));
		Assert.Equal("GardenSky", RenderSettings.skybox.name);
		Assert.Equal(4, JwPlayerVariables.diamondsCurrently);
		Assert.Equal("Altar", GameObject.Find("Arch").transform.parent.name);
		Transform camera = GameObject.FindGameObjectWithTag("MainCamera").transform;
		// The camera starts high, with a y from 9 to 10.
		Assert.InRange(camera.position.y, 9f, 10f);
		// Cook 1 serves the excellent meat dish and the poor cake dish.
		Assert.True(Shown("meatDishExcellent"));
		Assert.False(Shown("meatDishGood"));
		Assert.True(Shown("cakeDishPoor"));

		Game.Frames(30);
		// After 30 frames the camera has flown to (0, 2, -5) with a field of view of 40.
		Assert.Equal(new Vector3(0f, 2f, -5f), camera.position);
		Assert.Equal(40f, camera.GetComponent<Camera>().fieldOfView);
	}

	[Fact]
	public void J13_TheHeartsOfTheWishesMetFlyToTheCounterAndSixGiveADiamond()
	{
		Game.Wedding(0, 1);
		JwPlayerVariables.heartsCurrently = 2;
		// Only the second wish stays, so only its hearts fly.
		WeddingScenes.wishes = new[] { WeddingScenes.wishes[1] };
		Game.Ceremony(WeddingScenes.cooks[0], WeddingScenes.locations[1], WeddingScenes.dresses[0]);
		GameObject target = Game.Object("OldTarget", "TargetOfHearts");
		target.transform.position = new Vector3(0.9f, 0.9f, 0f);
		GameObject old = Game.Object("OldHeart");
		old.AddComponent<GUITexture>();
		old.AddComponent<AudioSource>();
		JwFlyingHeart oldHeart = old.AddComponent<JwFlyingHeart>();
		// An old heart already in use and an old heart target are placed before the first frame.
		oldHeart.isBeingUsed = true;
		oldHeart.tagOfPerson = "Groom";
		Game.Frames(1);
		// After one frame the counter still shows 2, with a leading space, and no popup.
		Assert.Equal(" 2", WeddingScenes.hearts.text);
		Assert.False(Shown("FullHeartsPopup"));

		Game.Frames(64);
		// After 64 more frames the counter reads 9, every flying heart plays its sound, the
		// full-hearts popup is shown and diamonds stand at 6.
		Assert.Equal(" 9", WeddingScenes.hearts.text);
		Assert.All(WeddingScenes.Tagged<AudioSource>("FlyingHeart"), sound => Assert.True(sound.isPlaying));
		Assert.True(Shown("FullHeartsPopup"));
		Assert.Equal(6, JwPlayerVariables.diamondsCurrently);
		Game.Frames(5);
		// Five more frames leave the diamonds at 6, so the reward is not given again.
		Assert.Equal(6, JwPlayerVariables.diamondsCurrently);
	}

	[Fact]
	public void J14_LeavingTheWeddingCountsItAndBeginsANewOne()
	{
		Game.Wedding(1, 2);
		Game.Ceremony(WeddingScenes.cooks[0], WeddingScenes.locations[1], WeddingScenes.dresses[0]);
		Game.Frames(65);
		JwWedding played = JwWedding.currentWedding;
		// The expected hearts are the bride's and groom's scores added up.
		int hearts = played.brideData.calculateHearts() + played.groomData.calculateHearts();
		WeddingScenes.next.onClick.Invoke();
		Assert.Equal("BetweenWeddingsScreen", Application.loadedLevelName);
		// Leaving counts the wedding, records the finished level and stores the hearts in both
		// JwPlayerVariables and PlayerPrefs.
		Assert.Equal(2, JwPlayerVariables.highestFinishedLevel);
		Assert.Equal(1, JwPlayerVariables.weddingsDoneSinceGameStart);
		Assert.Equal(hearts, JwPlayerVariables.heartsCurrently);
		Assert.Equal(hearts, PlayerPrefs.GetInt("heartsAtStep2"));
		// A new wedding object replaces the one just played.
		Assert.NotSame(played, JwWedding.currentWedding);
	}

	[Fact]
	public void J15_BetweenWeddingsShowTheAverageAndTheItemJustUnlocked()
	{
		Game.Wedding(1, 1);
		JwPlayerVariables.heartsCurrently = 3;
		Application.LoadLevel("BetweenWeddingsScreen");
		Game.Frames(1);
		// The average hearts show with two decimals.
		Assert.Equal("3.00", WeddingScenes.averageHearts.text);
		Assert.False(WeddingScenes.unlockPopup.activeSelf);
		Game.Frames(15);
		// The unlock popup appears only after 15 more frames, naming the unlocked cook.
		Assert.True(WeddingScenes.unlockPopup.activeSelf);
		Assert.Equal("A cook noticed your good work and would like to work for you:\nProf. Magic", WeddingScenes.unlockMessage.text);

		JwPlayerVariables.highestFinishedLevel = 3;
		Application.LoadLevel("BetweenWeddingsScreen");
		Game.Frames(20);
		// With level 3 as the highest finished level, no unlock popup appears even after 20
		// frames.
		Assert.False(WeddingScenes.unlockPopup.activeSelf);
	}
}
