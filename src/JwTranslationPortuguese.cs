/// <summary>
/// Brazilian Portuguese texts. Keys mirror the other language classes one to one.
/// </summary>
public class JwTranslationPortuguese : JwTranslation {
	public JwTranslationPortuguese() {

		//		Special characters   (should always include ABCabc .!?:; 0123 @ =+() & and $€%)
		translations.Add ("SpecialCharacters", "ABCabc .!?:; 0123 @ =+() & $€ %");

		//		Numbers 0-9  (should always be "0123456789" before translating)
		translations.Add("All_Numbers", "0123456789");

		//		Just for testing your font:  (should always include "Hello World" before translating)
		translations.Add ("Hello_World", "Oi Mundo");

		//		This text will appear (very tiny) in the upper left corner of the shop-screen, so that support-frameworks can identify which language is used.
		translations.Add ("", "");

		//		the letters that are specific to the language that you translate this into. (If there are some. English got none.)
//		ÃÂÁÀ	ãâáàÇçÊÉêéÍíÔÕÓõôóÚú
		translations.Add ("LanguageSpecificCharacters", "ÃÂÁÀãâáàÇçÊÉêéÍíÔÕÓõôóÚú");

		//		Language name
		translations.Add ("NameOfLanguage", "Português");

		//		Translator 1
		translations.Add ("Translator_1_Name", "Marta Soares - Brazilian Translator");
		translations.Add ("Translator_1_Contact", "marta.soares@mail.example");


		//		Main Menu
		translations.Add ("MainMenu_GameTitle", "Jogo\nWedding Planner\n2014");
		translations.Add ("MainMenuButton_Play", "Jogar!");
		translations.Add ("MainMenuButton_Credits", "Créditos");
		translations.Add ("MainMenuButton_Help", "Ajuda");
		translations.Add ("MainMenuButton_Shop", "Comprar");
		translations.Add ("MainMenuButton_Options", "Opções");
		translations.Add ("MainMenuPopup_FirstLoginTodayYouEarnADiamond", "Obrigado por jogar hoje! Você ganhou um Diamante por isso!");

		//		Couple Screen
		translations.Add ("CoupleScreen_ThisCoupleHasABudgetOf", "Este Casal tem um orçamento de:");

		//		Wedding Screen
		translations.Add ("WeddingScreen_6HeartsYouEarnADiamond", "6 Corações! Você ganha um Diamante por isso!");

		//		Global Popups
		translations.Add ("GlobalPopup_OutOfDiamonds", "Você não tem Diamantes suficientes para essa escolha.");
		translations.Add ("GlobalPopup_OutOfDiamonds_WantForVideo", "Ganhe Diamantes assistindo um anúncio.");
		translations.Add ("GlobalPopup_OutOfDiamonds_NoMoreVideo", "Desculpe, não há vídeos disponíveis no momento.");
		translations.Add ("GlobalPopup_OutOfDiamonds_BuyDiamonds", "Comprar Diamantes?");
		translations.Add ("GlobalPopup_Yes", "Sim");
		translations.Add ("GlobalPopup_No", "Não");
		// The \n breaks split the question into three lines. The extra budget only counts for the
		// current couple.
		translations.Add ("GlobalPopup_WantToExchangeDiamondForBudget", "O Orçamento deste casal não é suficiente para esta escolha.\nVocê quer trocar um Diamante por orçamento adicional?\n(Ajuda somente este casal!)");
		translations.Add ("GlobalPopup_SupportThisGameAndGetSomeDiamonds", "Você quer apoiar o jogo e ganhar alguns diamantes ao mesmo tempo?");

		//		Progress Screen
		translations.Add ("ProgressScreen_WellDone", "Muito bem!");
		// {0} is replaced by the average hearts and must stay in the sentence.
		translations.Add ("Tips_AverageHearts_wholeSentence", "Em média, você ganhou {0} Corações por casamento! Você pode dar mais amor?");
		//		These two parts are only used, if you can't properly translate the sentence with a {0}-Tag:
		translations.Add ("Tips_AverageHearts_Part_1", "Em média, você ganhou");
		// Text placed after the number in the two-part form.
		translations.Add ("Tips_AverageHearts_Part_2", "Corações por casamento! Você pode dar mais amor?");



		//		Credits Screen
		translations.Add ("CreditsScreen_Title", "Créditos");
		// Two literals joined with +; the second begins with its own line break.
		translations.Add ("CreditsScreen_Credits", "Desenvolvimento: Dratafen Morland\n\nAgradecimentos a (em ordem cronológica):\nClara Fennick (Por sua linda fotografia de flores)\nTomas Brell (Por seus acordes de violão - desculpe por poder usar somente uma pequena parte deles por enquanto!)\nPeter Lindqvist (Obrigado por sua ajuda e seu conhecimento técnico!)\nOskar Haldern (Dicas perfeitas!)\nIrina (Tradução para o russo. Super!)" + "\nMarta Soares (Brazilian Translator - marta.soares@mail.example)");

		//		Option Screen
		translations.Add ("OptionScreen_Title", "Opções");

		//		Help Screen
		translations.Add ("HelpScreen_Title", "Ajuda");
		translations.Add ("HelpScreen_HelpText", "Cada casal tem alguns desejos. A noiva pode desejar um lugar ensolarado e amplo, vestido estilo princesa, por exemplo. Se você achar um local ensolarado (como uma praia) e um vestido amplo para ela, ela vai ficar feliz com seu casamento. Descubra qual local ao ar livre proporciona mais sol! Mas cuidado: Todo casal tem somente um orçamento limitado. Alguns vestidos ou locais podem ser muito caros para eles...");

		//		Shop Screen
		translations.Add ("ShopScreenButton_Title", "Comprar");
		translations.Add ("ShopScreenButton_Play", "Jogar");
		translations.Add ("ShopScreenButton_MainMenue", "Menu");

		//		Super Sonic Video Screen
		translations.Add ("SuperSonicVideoScreen_Title", "Ganhe Diamantes assistindo um vídeo!");


		//		Services, that can be unlocked
		translations.Add ("Cook_YouGetANewCook", "Um cozinheiro percebeu seu bom trabalho e gostaria de trabalhar para você:\n");
		translations.Add ("Location_YouGetANewLocation", "Você encontrou uma nova localização fabulosa para uma cerimônia de casamento:\n");
		translations.Add ("BrideDress_YouGetANewBrideDress", "Você encontrou um novo vestido de casamento fabuloso:\n");

		translations.Add ("Cook_Name_Daisy", "Daisy, a Barista");
		translations.Add ("Cook_Description_Daisy", "Não é uma cozinheira profissional, mas ela ama um Café-com-Leite nos casamentos!");

		translations.Add ("Cook_Name_HotsKitchen", "Frango Apimentado");
		// Escaped \" marks keep the quotes as part of the text.
		translations.Add ("Cook_Description_HotsKitchen", "\"Apimentado? Isso não está apimentado! Isso é só um punhado de pimenta e duas cabeças de alho!\"");

		translations.Add ("Cook_Name_ProfMagic", "Prof. Mágica");
		translations.Add ("Cook_Description_ProfMagic", "Especialista em refeições saudáveis. Como ela faz isso?");

		translations.Add ("Cook_Name_BerndTheBaker", "Bernd, o Padeiro");
		translations.Add ("Cook_Description_BerndTheBaker", "\"Você não conseguiu ninguém para casar? Não importa - vou fazer um bolo pra você de qualquer forma!\"");

		translations.Add ("Cook_Name_GrillingViking", "Vic, o Viking churrasqueiro");
		translations.Add ("Cook_Description_GrillingViking", "\"Deixa eles festejarem ao redor de comida de verdade!\"");

		translations.Add ("Cook_Name_DsDelights", "Delícias da D.");
		translations.Add ("Cook_Description_DsDelights", "\"Ela é famosa por seus pratos vegetarianos. Ela ganha muito dinheiro com eles, mas não cozinha carne nenhuma.\"");
	}

	/// <summary>
	/// This font must contain the accented letters listed above.
	/// </summary>
	override protected string  _fontSource() {
		return "Fonts/Frenchpress freefont";
	}
}
