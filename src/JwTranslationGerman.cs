/// <summary>
/// German texts. The keys must match the other language classes exactly so that lookups find them.
/// </summary>
public class JwTranslationGerman : JwTranslation {

	public JwTranslationGerman () {

//		Special characters   (should always include ABCabc .!?:; 0123 @ =+() & and $€%)
		translations.Add ("SpecialCharacters", "ABCabc .!?:; 0123 @ =+() & $€ %");

//		Numbers 0-9  (should always be "0123456789" before translating)
		translations.Add("All_Numbers", "0123456789");

//		Just for testing your font:  (should always include "Hello World" before translating)
		translations.Add ("Hello_World", "Hallo Welt");

//		This text will appear (very tiny) in the upper left corner of the shop-screen, so that support-frameworks can identify which language is used.
		translations.Add ("", "");

//		the letters that are specific to the language that you translate this into. (If there are some. English got none.)
		translations.Add ("LanguageSpecificCharacters", "ÄÖÜäöüß");

//		Language name
		translations.Add ("NameOfLanguage", "Deutsch");

//		Translator 1
		translations.Add ("Translator_1_Name", "Dratafen");
		// Empty when no contact is given.
		translations.Add ("Translator_1_Contact", "");


//		Main Menu
		//Game-Title
		translations.Add ("MainMenu_GameTitle", "Das\nWedding Planner\nGame\n2014");

		translations.Add ("MainMenuButton_Play", "Spielen!");
		translations.Add ("MainMenuButton_Credits", "Entwickler");
		translations.Add ("MainMenuButton_Help", "Hilfe");
		translations.Add ("MainMenuButton_Shop", "Shop");
		translations.Add ("MainMenuButton_Options", "Einstellungen");
		translations.Add ("MainMenuPopup_FirstLoginTodayYouEarnADiamond", "Schön, dass Du heute spielst. Dafür bekommst Du einen Diamanten!");


//		Couple Screen
		translations.Add ("CoupleScreen_ThisCoupleHasABudgetOf", "Diese Hochzeitspaar hat ein Budget von:");


//		Wedding Screen
		translations.Add ("WeddingScreen_6HeartsYouEarnADiamond", "6 Herzen! Du verdienst einen Diamanten!");


//		Global Popups
		translations.Add ("GlobalPopup_OutOfDiamonds", "Du hast nicht genug Diamanten für diese Wahl.");
		translations.Add ("GlobalPopup_OutOfDiamonds_WantForVideo", "Gratis Diamanten fürs Ansehen von Werbung.");
		translations.Add ("GlobalPopup_OutOfDiamonds_NoMoreVideo", "Sorry, es gibt gerade keine Videos.");
		translations.Add ("GlobalPopup_OutOfDiamonds_BuyDiamonds", "Diamanten kaufen?");
		translations.Add ("GlobalPopup_Yes", "Ja");
		translations.Add ("GlobalPopup_No", "Nein");
		translations.Add ("GlobalPopup_SupportThisGameAndGetSomeDiamonds", "Willst Du Diamanten bekommen und gleichzeitig das Spiel unterstützen?");

		// The \n breaks split the popup into three lines. The last line limits the extra budget to
		// the current couple.
		translations.Add ("GlobalPopup_WantToExchangeDiamondForBudget", "Das Hochzeitspaar hat nicht genug Buget für diese Auswahl.\nWillst Du für Diamanten das Budget dieses Pärchens vergrößern?\n(Hilft nur für dieses Pärchen!)");


//		Progress Screen
		translations.Add ("ProgressScreen_WellDone", "Gut gemacht!");
		// {0} receives the average hearts per wedding and must stay in the translated sentence.
		translations.Add ("Tips_AverageHearts_wholeSentence", "Im Durchschnitt hast du {0} Herzen pro Hochzeit erreicht! Kannst Du noch mehr Liebe schenken?");
//		These two parts are only used, if you can't properly translate the sentence with a {0}-Tag:
		translations.Add ("Tips_AverageHearts_Part_1", "Im Durchschnitt hast du");
		translations.Add ("Tips_AverageHearts_Part_2", "Herzen pro Hochzeit erreicht! Kannst du noch mehr Liebe geben?");



//		Credits Screen
		translations.Add ("CreditsScreen_Title", "Entwickler und und Helfer");
		// Two literals joined with +; the second begins with its own line break.
		translations.Add ("CreditsScreen_Credits", "Entwicklung: Dratafen Morland\n\nDank an (in zeitlicher Reihenfolge):\nClara Fennick (Für ihre wunderbaren Blumenfotos!)\nTomas Brell (Für die Girarren-Accorde. Tut mir leid, dass ich bisher nur einen Teil von ihnen verwendet habe!)\nPeter Lindqvist (Danke für die engagierte Hilfe beim Testen und das technische Wissen!)\nOskar Haldern (Perfekte Tipps!)\nIrina (Russische Übersetzung. Super!)" + "\nMarta Soares (Brasilianisch-Portugisische Übersetzung - marta.soares@mail.example)");

//		Option Screen
		translations.Add ("OptionScreen_Title", "Optionen");

//		Help Screen
		translations.Add ("HelpScreen_Title", "Hilfe");
		translations.Add ("HelpScreen_HelpText", "Jedes Hochzeitspaar hat Wünsche. Die Braut wünscht sich möglicherweise einen sonnigen Ort und ein weites Kleid im Prinzessinnen-Stil. Wenn Du für sie dann einen sonnigen Ort (wie etwa einen Strand) und ein weites Prinzess-Kleid aussuchst, wird sie glücklich sein. Finde heraus, welche Orte, Kleider und Köche zu welchen Wünschen passen! Aber Vorsicht: Jedes Paar hat nur begrenzt viel Geld zur Verfügung. Manche Kleider, Orte oder Köche könnten zu teuer für sie sein...");

//		Shop Screen
		translations.Add ("ShopScreenButton_Title", "Diamanten kaufen");
		translations.Add ("ShopScreenButton_Play", "spielen");
		translations.Add ("ShopScreenButton_MainMenue", "Menü");

//		Super Sonic Video Screen
		translations.Add ("SuperSonicVideoScreen_Title", "Diamanten für's Video-Gucken!");


		//		Services, that can be unlocked
		translations.Add ("Cook_YouGetANewCook", "Ein Koch hat deine gute Arbeit gesehen und würde gerne für dich arbeiten:\n");
		translations.Add ("Location_YouGetANewLocation", "Du hast einen wunderbaren Ort für Hochzeitsfeiern entdeckt:\n");
		translations.Add ("BrideDress_YouGetANewBrideDress", "Du hast ein fantastisches neues Hochzeitskleid entdeckt:\n");

		translations.Add ("Cook_Name_Daisy", "Daisy die Kaffee-Barrista");
		translations.Add ("Cook_Description_Daisy", "Daisy ist nicht gerade die beste Köchin. Doch sie liebt es, auf Hochzeiten Milch und Mocca zu mixen.");

		translations.Add ("Cook_Name_HotsKitchen", "Scharfe Küche");
		// Escaped \" marks keep the quotes inside the displayed text.
		translations.Add ("Cook_Description_HotsKitchen", "\"Scharf? Das ist nicht scharf! Da sind nur eine Handvoll Chili und zwei Knoblauchknollen drin!\"");

		translations.Add ("Cook_Name_ProfMagic", "Professor Magica");
		translations.Add ("Cook_Description_ProfMagic", "Eine Expertin für gesunde Malzeiten. Wie macht sie das nur?");

		translations.Add ("Cook_Name_BerndTheBaker", "Bernd der Bäcker");
		translations.Add ("Cook_Description_BerndTheBaker", "\"Du hast niemanden zum heiraten? Macht nichts! Ich backe dir trotzdem einen Kuchen!\"");

		translations.Add ("Cook_Name_GrillingViking", "Vic der grillende Vikinger");
		translations.Add ("Cook_Description_GrillingViking", "\"Lasset Sie tafeln und schwelgen wie zu alten Zeiten!\"");

		translations.Add ("Cook_Name_DsDelights", "D's Köstlichkeiten");
		translations.Add ("Cook_Description_DsDelights", "\"Sie ist für ihre vegetarischen Gerichte berühmt und verdient deshalb sehr gut. Sie wird allerdings kein Fleisch zubereiten...\"");
	}

	/// <summary>
	/// German texts use this font, so it must cover the umlauts listed above.
	/// </summary>
	override protected string  _fontSource() {
		return "Fonts/odstemplik";
	}
}
