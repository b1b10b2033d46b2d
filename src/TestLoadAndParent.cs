using UnityEngine;

public class TestLoadAndParent : MonoBehaviour {
	void Awake() {
		GameObject original = (GameObject) Resources.Load("MyTestSphere", typeof(GameObject));
		GameObject spere =  (GameObject) Instantiate(original);
		
		spere.transform.parent = GameObject.Find("MyTestEmptyGameObject").transform;
		spere.transform.localPosition = new Vector3 (0, 0, 0);
	}

	// Use this for initialization
	void Start () {
	
	}
}
