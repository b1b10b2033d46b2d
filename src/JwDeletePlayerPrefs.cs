using UnityEngine;

/// <summary>
/// Deletes every saved PlayerPrefs entry each time its scene starts.
/// </summary>
public class JwDeletePlayerPrefs : MonoBehaviour {

	// Use this for initialization
	void Start () {
		PlayerPrefs.DeleteAll();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
