/*
 * Begins a new current wedding in Awake, which runs before the Start methods of objects loaded
 * with it, so those see the new wedding.
 */
using UnityEngine;

public class JwStartNewWedding : MonoBehaviour {

	
	// Use this for initialization
	void Awake () {
        Debug.LogWarning(name + "Awake(): I... am alive....! and I will create a new Wedding, no matter if you like it or not. I belong to: " + this.gameObject.name);
		JwWedding.beginNewCurrentWedding ();
	}

    void Start()
    {
    }
}
