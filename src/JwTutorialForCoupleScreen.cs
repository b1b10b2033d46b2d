using UnityEngine;

public class JwTutorialForCoupleScreen : MonoBehaviour {


	
	/// <summary>
	/// Only the very first wedding since game start makes the next-screen button pulsate as a hint.
	/// </summary>
	private void Start () {
//		Next Level Button should pulsate if it is the first level:
		if(JwPlayerVariables.weddingsDoneSinceGameStart == 0){
			// Expects exactly one object tagged Ui_NextScreenButton carrying JwPulsateUiElement.
			// Otherwise this throws a NullReferenceException.
			GameObject.FindGameObjectWithTag("Ui_NextScreenButton").GetComponent<JwPulsateUiElement>().pulsate = true;
		}
	}
	

	
	private void Update () {
	
	}



}
