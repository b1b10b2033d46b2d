/// <summary>
/// Registers every text key for English. Screens look texts up by key, so each key added here
/// should also exist, spelled the same, in the other language classes.
/// </summary>
public class JwTranslationEnglish : JwTranslation {

	public JwTranslationEnglish () {

//		Special characters   (should always include ABCabc .!?:; 0123 @ =+() & and $€%)
		translations.Add ("SpecialCharacters", "ABCabc .!?:; 0123 @ =+() & $€ %");

//		Numbers 0-9  (should always be "0123456789" before translating)
		translations.Add("All_Numbers", "0123456789");

//		Just for testing your font:  (should always include "Hello World" before translating)
		translations.Add ("Hello_World", "Hello World");

		//		This text will appear (very tiny) in the upper left corner of the shop-screen, so that support-frameworks can identify which language is used.
		translations.Add ("", "");

//		the letters that are specific to the language that you translate this into. (If there are some. English got none.)
		translations.Add ("LanguageSpecificCharacters", "");

//		Language name
		translations.Add ("NameOfLanguage", "English");

//		Translator 1
		translations.Add ("Translator_1_Name", "Dratafen");
		// Left empty when the translator gives no contact.
		translations.Add ("Translator_1_Contact", "");




//		Main Menu
		translations.Add ("MainMenu_GameTitle", "The\nWedding Planner\nGame\n2014");
		translations.Add ("MainMenuButton_Play", "Play!");
		translations.Add ("MainMenuButton_Credits", "Credits");
		translations.Add ("MainMenuButton_Help", "Help");
		translations.Add ("MainMenuButton_Shop", "Shop");
		translations.Add ("MainMenuButton_Options", "Options");
		// Shown when the first diamond of the day is granted.
		translations.Add ("MainMenuPopup_FirstLoginTodayYouEarnADiamond", "Thanks for playing today! You get a Diamond for that!");

//		Couple Screen
		translations.Add ("CoupleScreen_ThisCoupleHasABudgetOf", "This Couple has a budget of:");

//		Wedding Screen
		translations.Add ("WeddingScreen_6HeartsYouEarnADiamond", "6 Hearts! You get a Diamond for that!");


//		Global Popups
		translations.Add ("GlobalPopup_OutOfDiamonds", "You do not have enough Diamonds for that choice.");
		translations.Add ("GlobalPopup_OutOfDiamonds_WantForVideo", "Free Diamonds for watching an ad.");
		translations.Add ("GlobalPopup_OutOfDiamonds_NoMoreVideo", "Sorry, there are no videos aviable at the moment.");
		translations.Add ("GlobalPopup_OutOfDiamonds_BuyDiamonds", "Buy Diamonds?");
		translations.Add ("GlobalPopup_Yes", "Yes");
		translations.Add ("GlobalPopup_No", "No");
		// The two \n split the question into three lines. The last line says the extra budget only
		// applies to the current couple.
		translations.Add ("GlobalPopup_WantToExchangeDiamondForBudget", "This couple's Budget is not big enough for this choice.\nDo you want to change a Diamond into additional Budget?\n(Only helps for this couple!)");
		translations.Add ("GlobalPopup_SupportThisGameAndGetSomeDiamonds", "Do you want to support the game and get some diamonds at the same time?");


//		Progress Screen
		translations.Add ("ProgressScreen_WellDone", "Well done!");
		// {0} is replaced by the average number of hearts, for example 4.5. The placeholder must
		// stay in the sentence.
		translations.Add ("Tips_AverageHearts_wholeSentence", "On average, you got {0} Hearts per wedding! Can you give more love?");
//		These two parts are only used, if you can't properly translate the sentence with a {0}-Tag:
		translations.Add ("Tips_AverageHearts_Part_1", "On average, you got");
		translations.Add ("Tips_AverageHearts_Part_2", "Hearts per wedding! Can you give more love?");

//		Credits Screen
		translations.Add ("CreditsScreen_Title", "Credits");
		// Two string literals joined with +; the second begins with its own line break.
		translations.Add ("CreditsScreen_Credits", "Development: Dratafen Morland\n\nThanks to (in chronological order):\nClara Fennick (For her beautiful flower photography)\nTomas Brell (For his guitar chords - sorry I could only use a tiny part of them yet!)\nPeter Lindqvist (Thanks for your help and your technical knowlege!)\nOskar Haldern (Perfect Tipps!)\nIrina (Russian Translation. Super!)" + "\nMarta Soares (Brazilian Translator - marta.soares@mail.example)");

//		Option Screen
		translations.Add ("OptionScreen_Title", "Options");

//		Help Screen
		translations.Add ("HelpScreen_Title", "Help");
		translations.Add ("HelpScreen_HelpText", "Each couple has some wishes. The bride may wish for a sunny place and a wide, princess style dress, for example. If you find a sunny location (like a beach) and a wide dress for her, she will be happy with her wedding. Find out which outdoor location provides the most sun! But beware: Every couple has only a limited budget. Some dresses or locations might be too expensive for them...");

//		Shop Screen
		translations.Add ("ShopScreenButton_Title", "Shop");
		translations.Add ("ShopScreenButton_Play", "Play");
		translations.Add ("ShopScreenButton_MainMenue", "Menue");

//		Super Sonic Video Screen
		translations.Add ("SuperSonicVideoScreen_Title", "Diamonds for watching a Video!");


//		Services, that can be unlocked
		translations.Add ("Cook_YouGetANewCook", "A cook noticed your good work and would like to work for you:\n");
		translations.Add ("Location_YouGetANewLocation", "You found a fabulous new location for a wedding-ceremony:\n");
		translations.Add ("BrideDress_YouGetANewBrideDress", "You found a fabulous new wedding dress:\n");

		translations.Add ("Cook_Name_Daisy", "Daisy the Coffee-Barrista");
		translations.Add ("Cook_Description_Daisy", "Not an expert cook, but she loves a Milk-and-Mocca-Mix at weddings!");

		translations.Add ("Cook_Name_HotsKitchen", "Hot's Kitchen");
		// The \" marks keep the quotation marks inside the text.
		translations.Add ("Cook_Description_HotsKitchen", "\"Hot? That's not hot! That's only a handfull of chili and two pieces of garlic!\"");

		translations.Add ("Cook_Name_ProfMagic", "Prof. Magic");
		translations.Add ("Cook_Description_ProfMagic", "An expert in healthy meals. How does she do this?");

		translations.Add ("Cook_Name_BerndTheBaker", "Bernd the Baker");
		translations.Add ("Cook_Description_BerndTheBaker", "\"You got nobody to marry? No matter - I will bake you a cake anyway!\"");

		translations.Add ("Cook_Name_GrillingViking", "Vic the grilling Viking");
		translations.Add ("Cook_Description_GrillingViking", "\"Let them feast uppon a hearty meal!\"");

		translations.Add ("Cook_Name_DsDelights", "D's Delights");
		translations.Add ("Cook_Description_DsDelights", "\"She is famous for her vegetarian dishes. She earns good money cooking them. But she will not cook any meat at all.\"");
	}

	/// <summary>
	/// Font used to draw every text of this language. It must hold all glyphs listed above.
	/// </summary>
	override protected string  _fontSource() {
		return "Fonts/Frenchpress freefont";
	}
}
