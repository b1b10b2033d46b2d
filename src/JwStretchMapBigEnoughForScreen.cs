using UnityEngine;

/// <summary>
/// Holds no logic; nothing is stretched by this script.
/// </summary>
public class JwStretchMapBigEnoughForScreen : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
