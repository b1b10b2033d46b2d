using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Refreshes every frame so the value stays current; "F2" shows two decimals, e.g. 2.5 as 2.50.
/// </summary>
public class JwShowAverageHeartsPerWedding : MonoBehaviour {

	// Use this for initialization
	void Start() {

	}
	
	// Update is called once per frame
	void Update () {
		this.gameObject.GetComponent<Text>().text =   JwPlayerVariables.averageHeartsPerWeddingSinceInstall.ToString("F2");
	}
}
