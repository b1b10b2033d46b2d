/*
 * At Start, finds three dress objects by their hierarchy path under Bride_E and leaves only the
 * no-dress one rendered; Find returns null for a path that does not exist.
 */
using UnityEngine;

public class JwTestScriptDressSwitch : MonoBehaviour {

	void Start () {

		GameObject dressNone = GameObject.Find("Bride_E/Dress_NoDress");
		GameObject dressAline = GameObject.Find("Bride_E/Dress_A-Line_Heart");
		GameObject dressPrincess = GameObject.Find("Bride_E/Dress_Princess_Closed");

		dressNone.GetComponent<Renderer>().enabled = true;
		dressAline.GetComponent<Renderer>().enabled = false;
		dressPrincess.GetComponent<Renderer>().enabled = false;
	}

	// Update is called once per frame
	void Update () {
	
	}
}
