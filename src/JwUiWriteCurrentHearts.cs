using UnityEngine;
using UnityEngine.UI;

public class JwUiWriteCurrentHearts : MonoBehaviour {

	private int _numberOfHeartsInCounter;
	private Text textObject;
	
	void OnEnable() {
		// Subscribed only while enabled; each event shifts the counter by its delta.
		JwUiFlyingHeart.ChangeHeartDisplayEvent += this.changeHeartDisplayed;
	}
	
	
	void OnDisable() {
		JwUiFlyingHeart.ChangeHeartDisplayEvent -= this.changeHeartDisplayed;
	}

	// Use this for initialization
	void Start () {
		textObject = gameObject.GetComponent<Text>();
		// The counter starts from the value saved for this screen, not from zero.
		_numberOfHeartsInCounter = JwPlayerVariables.heartsAtStartOfScreen;
		textObject.text = (" " + _numberOfHeartsInCounter);
	}

	/// <summary>
	/// One heart more on the display, for a JwFlyingHeart that has arrived.
	/// </summary>
	public void CountOneUp() {
		changeHeartDisplayed(1);
	}

	private void changeHeartDisplayed(int deltaHearts) {
		_numberOfHeartsInCounter += deltaHearts;
		textObject.text = " " + _numberOfHeartsInCounter; 
	}
}
