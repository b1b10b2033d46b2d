using UnityEngine;
using UnityEngine.UI;

// You have to attach this script to the right screen Button, i.e. to the one that allows you to go to the next 
// screen game play screen. You must make sure that this button is de-selected in such a way
// that Unity starts the game with the button looking normal. Then this script activates and de-activates the
// Button depending on whether the user may continue to the next screen.
public class JwNextScreenButtonActivation : MonoBehaviour {
	private JwScreenChangeConditions screenChangeConditions;
	public Button thisButton;
	
	// Use this for initialization
	void Start ()
	{
		// Read in Start, so JwScreenChangeConditions.current must already be set by then.
		screenChangeConditions = JwScreenChangeConditions.current;
	}

	// Update is called once per frame
	void Update ()
	{
		// Re-evaluated every frame; the condition alone decides whether the button is
		// interactable.
		thisButton.interactable = screenChangeConditions.mayContinueToNextScreen();
	}
}
