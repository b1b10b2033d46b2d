/// <summary>
/// Russian texts. Keys match the other language classes so that the same lookups work.
/// </summary>
public class JwTranslationRussian : JwTranslation {

	public JwTranslationRussian () {

//		Special characters   (should always include ABCabc .!?:; 0123 @ =+() & and $€%)
		translations.Add ("SpecialCharacters", "ABCabc .!?:; 0123 @ =+() & $€ %");

//		Numbers 0-9  (should always be "0123456789" before translating)
		translations.Add("All_Numbers", "0123456789");

//		Just for testing your font:  (should always include "Hello World" before translating)
		translations.Add ("Hello_World", "Здравствуй, мир!");

//		This text will appear (very tiny) in the upper left corner of the shop-screen, so that support-frameworks can identify which language is used.
		translations.Add ("", "");

//		the letters that are specific to the language that you translate this into. (If there are some. English got none.)
		translations.Add ("LanguageSpecificCharacters", "Здравствуй, мир");

//		Language name
		translations.Add ("NameOfLanguage", "Русский");

//		Translator 1
		translations.Add ("Translator_1_Name", "Irina");
		translations.Add ("Translator_1_Contact", "");


//		Main Menu
		//Game-Title
		translations.Add ("MainMenu_GameTitle", "\nWedding Planner\nGame\n2014");

		translations.Add ("MainMenuButton_Play", "Играть!");
		translations.Add ("MainMenuButton_Credits", "Создатели");
		translations.Add ("MainMenuButton_Help", "Помощь");
		translations.Add ("MainMenuButton_Shop", "Магазин");
		translations.Add ("MainMenuButton_Options", "Настройки");


//		Couple Screen
		translations.Add ("CoupleScreen_ThisCoupleHasABudgetOf", "Бюджет этой свадебной пары:");


//		Wedding Screen
		translations.Add ("WeddingScreen_6HeartsYouEarnADiamond", "6 сердец! Ты заработал/а алмаз!");


//		Global Popups
		translations.Add ("GlobalPopup_OutOfDiamonds", "You have not enough Diamonds for that choice.");
		translations.Add ("GlobalPopup_OutOfDiamonds_WantForVideo", "Free Diamonds for watching an ad.");
		translations.Add ("GlobalPopup_OutOfDiamonds_NoMoreVideo", "Sorry, there are no videos aviable at the moment.");
		translations.Add ("GlobalPopup_OutOfDiamonds_BuyDiamonds", "Buy Diamonds?");
		translations.Add ("GlobalPopup_Yes", "Yes");
		translations.Add ("GlobalPopup_No", "No");
		// The \n starts the question on a second line.
		translations.Add ("GlobalPopup_WantToExchangeDiamondForBudget", "This couple's Budget is not big enough for this choice.\n Do you want to change a Diamond into additional Budget?");
		translations.Add ("GlobalPopup_SupportThisGameAndGetSomeDiamonds", "Do you want to support the game and get some diamonds at the same time?");
		translations.Add ("MainMenuPopup_FirstLoginTodayYouEarnADiamond", "Thanks for playing today! You get a Diamond for that!");

//		Progress Screen
		translations.Add ("ProgressScreen_WellDone", "Молодец!");
		// {0} receives the average hearts and must stay in the sentence.
		translations.Add ("Tips_AverageHearts_wholeSentence", "В среднем ты заработал/а {0} сердец за свадьбу! Сможешь лы ты подарить парам ещё больше любви?");
//		These two parts are only used, if you can't properly translate the sentence with a {0}-Tag:
		translations.Add ("Tips_AverageHearts_Part_1", "В среднем ты заработал/а");
		translations.Add ("Tips_AverageHearts_Part_2", "сердец за свадьбу! Сможешь лы ты подарить парам ещё больше любви?");



//		Credits Screen
		translations.Add ("CreditsScreen_Title", "Создатели и помощники");
		// Two literals joined with +; the second begins with its own line break.
		translations.Add ("CreditsScreen_Credits", "Создатель: Dratafen Morland\n\nСпасибо всем (в хронологическом порядке):\nClara Fennick (Für ihre wunderbaren Blumenfotos!)\nTomas Brell (Für die Girarren-Accorde. Tut mir leid, dass ich bisher nur einen Teil von ihnen verwendet habe!)\nPeter Lindqvist (Danke für die engagierte Hilfe beim Testen und das technische Wissen!)\nOskar Haldern (Perfekte Tipps!)\nIrina (Russische Übersetzung. Super!)" + "\nMarta Soares (Brazilian Translator - marta.soares@mail.example)");

//		Option Screen
		translations.Add ("OptionScreen_Title", "Настройки");

//		Help Screen
		translations.Add ("HelpScreen_Title", "Помощь");
		translations.Add ("HelpScreen_HelpText", "У каждой свадебной пары - свои желания. Невеста может захотеть побольше солнца и роскошное платье принцессы.Если ты выберешь для неё солнечное место (например, пляж) и платье в стиле принцессы, она будет счастлива.Узнай, какие места, платья и шеф-повары соответствуют желаниям влюблённых! Но решай осторожно: каждая пара имеет ограниченное количество денег. Некоторые места, платья или шеф-повары могут быть для них слишком дорогими...");

//		Shop Screen
		translations.Add ("ShopScreenButton_Title", "Купить алмазы");
		translations.Add ("ShopScreenButton_Play", "играть");
		translations.Add ("ShopScreenButton_MainMenue", "Menue");

//		Super Sonic Video Screen
		translations.Add ("SuperSonicVideoScreen_Title", "Diamonds for watching a Video!");


		//		Services, that can be unlocked
		translations.Add ("Cook_YouGetANewCook", "Шеф-повар увидел твою хорошую работу и хотел бы работать с тобой:\n");
		translations.Add ("Location_YouGetANewLocation", "Ты обнаружил/а замечательное место для свадебного торжества:\n");
		translations.Add ("BrideDress_YouGetANewBrideDress", "Ты обнаружил/а фантастическое новое свадебное платье:\n");

		translations.Add ("Cook_Name_Daisy", "Дейзи - кофейных дел мастер");
		translations.Add ("Cook_Description_Daisy", "Дейзи не самая лучшая повариха. Но зато она очень любит смешивать на свадьбах молоко с кофе Мокка.");

		translations.Add ("Cook_Name_HotsKitchen", "Острая кухня");
		translations.Add ("Cook_Description_HotsKitchen", "\"Слишком остро? Да не может быть! Тут всего лишь горстка чили и две луковицы чеснока!\"");

		translations.Add ("Cook_Name_ProfMagic", "Профессор Магика");
		// Ends with \n, so an empty line follows the description.
		translations.Add ("Cook_Description_ProfMagic", "Эксперт здоровой пищи. И как она только делает это?\n");

		translations.Add ("Cook_Name_BerndTheBaker", "Пекарь Бернар");
		translations.Add ("Cook_Description_BerndTheBaker", "\"Тебе не с кем справить свадьбу? Не печалься, я всё равно испеку тебе торт!\"");

		translations.Add ("Cook_Name_GrillingViking", "Виктор - викинг гриля");
		translations.Add ("Cook_Description_GrillingViking", "\"Да будет вам трапеза и пир как в старые добрые времена!\"");

		translations.Add ("Cook_Name_DsDelights", "Деликатесы от Д.");
		translations.Add ("Cook_Description_DsDelights", "\"Она славится своими вегетарианскими блюдами и поэтому очень хорошо зарабатывает. Но она никогда не готовит мясо...\"");
	}

	/// <summary>
	/// Russian texts use this font, so it must hold the Cyrillic glyphs listed above.
	/// </summary>
	override protected string  _fontSource() {
		return "Fonts/odstemplik";
	}
}
