using UnityEngine;

/// <summary>
/// Sets the flag once on every fifth wedding (count 4, 9, 14...).
/// </summary>
public class JwStartScreenBetweenWeddings : MonoBehaviour {

	private bool adHasBeenShown = false;

	// Update is called once per frame
	void Update () {
		if (!adHasBeenShown) {
			if(JwPlayerVariables.weddingsDoneSinceGameStart % 5 == 4 ){
				adHasBeenShown = true;
			}
		}
	}

}
