/*
 * Checks the layout scripts against the screen size, then UI animations, then the level unlock
 * lookup and then a few small wiring scripts. Each test builds its scene in code through
 * Game.Load, runs frames with Game.Frames and reads the components back. The resolution test sets
 * the screen back to 600 by 960 at its end, because every test shares the one process and its
 * static state.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>J20 layout helpers, J21 unlock levels and J22 wiring test scripts.</summary>
public class LayoutTests
{
	[Fact]
	public void J20_SizesAndPositionsFollowTheScreen()
	{
		Game.NewRun();
		GameObject go = null;
		Game.Load("Layout", () =>
		{
			Game.Object("Globals").AddComponent<JwGameGlobals>();
			go = Game.Object("Helpers");
			go.AddComponent<Text>();
			go.AddComponent<GUIText>();
			go.AddComponent<GUITexture>();
			go.AddComponent<JwFontSizeByScreenResolution>();
			go.AddComponent<JwPlaceGUIText>();
			go.AddComponent<JwIconSize>();
			GameObject button = Game.Object("Button");
			button.AddComponent<GUITexture>();
			button.AddComponent<ButtonOnRelativePosition>();
			GameObject icon = Game.Object("Icon");
			icon.AddComponent<GUITexture>();
			icon.AddComponent<JwPlaceGUITextureToText>().leftSideOfText = true;
		});
		Game.Frames(1);
		// The expected sizes assume a 600 by 960 screen, the size this test restores at its end.
		Assert.Equal(48, go.GetComponent<Text>().fontSize);
		Assert.Equal(30, go.GetComponent<GUIText>().fontSize);
		Assert.Equal(36f, go.GetComponent<GUITexture>().pixelInset.height, 3);
		// GUITexture positions are in viewport units, so the screen centre is 0.5, 0.5.
		Assert.Equal(new Vector3(0.5f, 0.5f, 0f), GameObject.Find("Button").transform.position);
		Assert.Equal(60f, GameObject.Find("Button").GetComponent<GUITexture>().pixelInset.width);
		Rect inset = GameObject.Find("Icon").GetComponent<GUITexture>().pixelInset;
		// Both offsets equal minus the 36 pixel icon height measured above, which places the icon
		// to the left of the text as leftSideOfText asks.
		Assert.Equal(-36f, inset.x, 3);
		Assert.Equal(-36f, inset.y, 3);

		// Going from 960 to 1080 pixels high raises the font from 48 to 54, which is 48 × 1080 /
		// 960, so the font size scales with screen height.
		Screen.SetResolution(600, 1080, false);
		Game.Frames(1);
		Assert.Equal(54, go.GetComponent<Text>().fontSize);
		// Restores the resolution that the other tests' numbers assume.
		Screen.SetResolution(600, 960, false);
	}

	[Fact]
	public void ElementsPulsateShrinkAndHideAtZero()
	{
		Game.NewRun();
		RectTransform pulsing = null, shrinking = null;
		Text counter = null;
		Image image = null;
		CanvasGroup group = null;
		Game.Load("Layout", () =>
		{
			pulsing = (RectTransform)Game.Object("Pulse").transform;
			pulsing.anchorMin = new Vector2(0.4f, 0.4f);
			pulsing.anchorMax = new Vector2(0.6f, 0.6f);
			pulsing.gameObject.AddComponent<JwPulsateUiElement>().pulsate = true;
			shrinking = (RectTransform)Game.Object("Shrink").transform;
			shrinking.gameObject.AddComponent<JwShrinkUiElement>();
			counter = Game.Object("Counter").AddComponent<Text>();
			GameObject hidden = Game.Object("HiddenImage");
			image = hidden.AddComponent<Image>();
			image.color = new Color(1f, 1f, 1f, 0.8f);
			hidden.AddComponent<ShowOnlyWhenTextNotZero>().textWithNumber = counter;
			GameObject grouped = Game.Object("HiddenGroup");
			group = grouped.AddComponent<CanvasGroup>();
			grouped.AddComponent<ShowOnlyWhenTextNotZero>().textWithNumber = counter;
		});
		Game.Frames(3);
		// The anchors start at 0.4 and 0.6. After three frames the pulse has lowered the minimum
		// by at most 0.02, and the two anchors still sum to 1, so the element stays centred.
		Assert.InRange(pulsing.anchorMin.x, 0.38f, 0.4f);
		Assert.Equal(1f, pulsing.anchorMin.x + pulsing.anchorMax.x, 4);
		float before = pulsing.anchorMin.x;
		Game.Frames(1);
		// A further frame must move the anchors again, which shows that the pulse keeps going and
		// does not stop at one size.
		Assert.NotEqual(before, pulsing.anchorMin.x);

		// Each call flips between two anchor sets. The first call gives a minimum of 0.45, 0.10
		// and the second a maximum of 0.9, 0.9.
		shrinking.GetComponent<JwShrinkUiElement>().switchBigAndSmall();
		Assert.Equal(new Vector2(0.45f, 0.10f), shrinking.anchorMin);
		shrinking.GetComponent<JwShrinkUiElement>().switchBigAndSmall();
		Assert.Equal(new Vector2(0.9f, 0.9f), shrinking.anchorMax);

		// A counter of "0" hides both kinds of target by setting alpha to 0. Any other number
		// gives the image back its own 0.8 alpha and the group its full alpha.
		counter.text = "0";
		Game.Frames(1);
		Assert.Equal(0f, image.color.a);
		Assert.Equal(0f, group.alpha);
		counter.text = "3";
		Game.Frames(1);
		Assert.Equal(0.8f, image.color.a);
		Assert.Equal(1f, group.alpha);
	}

	[Fact]
	public void J21_JwLevelsTellsWhichLevelsUnlockACook()
	{
		// Wedding registers the wedding scenes, so this screen loads the cooks that the level
		// lookups return.
		Game.Wedding(0, 1);
		Application.LoadLevel("BetweenWeddingsScreen");
		Assert.False(JwLevels.isLevelSpecial(0));
		// Level 0 unlocks nothing and returns the shared none item, not null.
		Assert.Same(JwSerializableWeddingItem.none, JwLevels.whatDoesThePlayerGetAtLevel(0));
		Assert.True(JwLevels.isLevelSpecial(4));
		// Level 4 returns the very cook held at index 3, which Assert.Same checks by reference.
		Assert.Same(WeddingScenes.cooks[3], JwLevels.whatDoesThePlayerGetAtLevel(4));
		Assert.False(JwLevels.isLevelSpecial(5));
	}

	[Fact]
	public void J22_TheTestScriptsCallTheirWiredFunctionsLoadTheSphereAndSwitchTheDress()
	{
		Game.NewRun();
		GameObject parent = null, noDress = null;
		// The load and the frame both run inside Game.Log, so the console lines the test scripts
		// write are captured.
		string log = Game.Log(() =>
		{
			Game.Load("Tests", () =>
			{
				GameObject events = Game.Object("Events");
				JwTestWithAFunction functions = events.AddComponent<JwTestWithAFunction>();
				JwPublicDelegateTest test = events.AddComponent<JwPublicDelegateTest>();
				test.BlaEvent.AddListener(functions.testFunction_noArgumentOrReturn);
				parent = Game.Object("MyTestEmptyGameObject");
				parent.transform.position = new Vector3(3f, 4f, 0f);
				Game.Object("Loader").AddComponent<TestLoadAndParent>();
				GameObject bride = Game.Object("Bride_E");
				foreach (string dress in new[] { "Dress_NoDress", "Dress_A-Line_Heart", "Dress_Princess_Closed" })
				{
					// Only Dress_NoDress starts with its renderer off, so the switch script is
					// expected to reverse all three states.
					WeddingScenes.Child(dress, bride).AddComponent<Renderer>().enabled = dress != "Dress_NoDress";
				}
				noDress = GameObject.Find("Bride_E/Dress_NoDress");
				bride.AddComponent<JwTestScriptDressSwitch>();
			});
			Game.Frames(1);
		});
		Assert.Contains("testFunction, no Argument or Return.", log);
		Assert.Contains("testFunction with argument. The input is:30", log);
		GameObject sphere = GameObject.Find("MyTestEmptyGameObject/MyTestSphere(Clone)");
		// The sphere is loaded as a clone under the parent object and takes the parent's position.
		Assert.Equal(new Vector3(3f, 4f, 0f), sphere.transform.position);
		Assert.True(noDress.GetComponent<Renderer>().enabled);
		Assert.False(GameObject.Find("Bride_E/Dress_A-Line_Heart").GetComponent<Renderer>().enabled);
		Assert.False(GameObject.Find("Bride_E/Dress_Princess_Closed").GetComponent<Renderer>().enabled);
	}
}
