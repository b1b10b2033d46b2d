/*
 * Checks language choice. Putting the German toggle on changes the static language, the saved
 * preference, the shown text and the font by the next frame, and putting it off again changes
 * nothing. Each toggle initializer reflects the saved language as the scene loads. A language with
 * no texts of its own falls back to English, and an unknown id shows itself and logs a line that
 * could be pasted into the translations table.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>J3 language.</summary>
public class LanguageTests
{
	[Fact]
	public void ATogglePutOnSetsAndSavesTheLanguageAndTheTextsShowIt()
	{
		// English is set here rather than left to the system language, so the first text is known.
		Game.NewRun();
		JwPlayerVariables.playersLanguage = SystemLanguage.English;
		Toggle german = null;
		Text play = null;
		Game.Load("Options", () =>
		{
			Game.Object("GameController", "GameController").AddComponent<JwPlayerVariables>();
			GameObject toggles = Game.Object("Toggles");
			JwLanguageToggles languageToggles = toggles.AddComponent<JwLanguageToggles>();
			german = toggles.AddComponent<Toggle>();
			german.onValueChanged.AddListener(languageToggles.ToggleGerman);
			GameObject button = Game.Object("PlayText");
			play = button.AddComponent<Text>();
			button.AddComponent<JwApplyLanguage>().translatableText = new JwTranslatable("MainMenuButton_Play");
			// Turning on per-frame updates lets the text follow a language change made after the
			// scene loads. The frame that runs next shows the English text.
			button.GetComponent<JwApplyLanguage>().updateTextEachFrame = true;
		});
		Game.Frames(1);
		Assert.Equal("Play!", play.text);

		german.isOn = true;
		Game.Frames(1);
		Assert.Equal(SystemLanguage.German, JwPlayerVariables.playersLanguage);
		Assert.Equal((int)SystemLanguage.German, PlayerPrefs.GetInt("playersLanguage"));
		Assert.Equal("Spielen!", play.text);
		// The font is read from a new JwTranslatable rather than from the scene text, so the check
		// depends only on the current language.
		Assert.Equal("odstemplik", new JwTranslatable("MainMenuButton_Play").font.name);

		// Putting the toggle off is expected to leave German in place, so only putting a toggle on
		// changes the language.
		german.isOn = false;
		Assert.Equal(SystemLanguage.German, JwPlayerVariables.playersLanguage);
	}

	[Fact]
	public void TogglesStartFromTheSavedLanguage()
	{
		Game.NewRun();
		JwPlayerVariables.playersLanguage = SystemLanguage.Russian;
		Toggle english = null, russian = null;
		Game.Load("Options", () =>
		{
			Game.Object("GameController", "GameController").AddComponent<JwPlayerVariables>();
			GameObject englishToggle = Game.Object("English");
			english = englishToggle.AddComponent<Toggle>();
			englishToggle.AddComponent<JwLanguageToggleInitializer>().associatedLanguage = SystemLanguage.English;
			GameObject russianToggle = Game.Object("Russian");
			russian = russianToggle.AddComponent<Toggle>();
			russianToggle.AddComponent<JwLanguageToggleInitializer>().associatedLanguage = SystemLanguage.Russian;
		});
		// No frame runs before these asserts, so the initializers must set the toggles while the
		// scene loads.
		Assert.False(english.isOn);
		Assert.True(russian.isOn);
	}

	[Fact]
	public void AnotherLanguageFallsBackToEnglishAndAnUnknownIdShowsTheId()
	{
		Game.NewRun();
		JwPlayerVariables.playersLanguage = SystemLanguage.French;
		Assert.Equal("Play!", new JwTranslatable("MainMenuButton_Play").ToString());
		Assert.Equal("Frenchpress freefont", new JwTranslatable("MainMenuButton_Play").font.name);

		string log = Game.Log(() => Assert.Equal("No_Such_Text", new JwTranslatable("No_Such_Text").ToString()));
		// Game.Log captures console output, so the suggested translations line for the missing id
		// can be found in the returned text.
		Assert.Contains("translations.Add(\"No_Such_Text\", \"---Your-translation-here---\");", log);
	}
}
