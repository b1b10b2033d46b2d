/*
 * In Awake, clones the MyTestSphere asset from Resources, parents it under MyTestEmptyGameObject
 * and places it at that parent's origin.
 */
using UnityEngine;

public class TestLoadAndParent : MonoBehaviour {
	void Awake() {
		GameObject original = (GameObject) Resources.Load("MyTestSphere", typeof(GameObject));
		GameObject sphere =  Instantiate(original);
		
		sphere.transform.parent = GameObject.Find("MyTestEmptyGameObject").transform;
		sphere.transform.localPosition = new Vector3 (0, 0, 0);
	}

	// Use this for initialization
	void Start () {
	
	}
}
