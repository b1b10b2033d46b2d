/*
 * Sets up the wedding scene at start. It spawns the current location with its ambient light and
 * skybox, then overwrites the player's diamonds with the calculator's result, then places the
 * tagged props.
 */
using UnityEngine;

public class JwWeddingCombiner : MonoBehaviour {

	public JwRemainingBudgetCalculator remainingDiamondsCalculator;

	void Start () {

		createLocation ();
		subtractDiamonds ();
		// Runs last, so the tag search also sees objects created by createLocation.
		placePropsInLocation();
	}
		
	void placePropsInLocation(){
		GameObject[] objectsWhichHaveToBePlaced = GameObject.FindGameObjectsWithTag ("HasToBePlacedOnTags");
		
		foreach (GameObject thingWhichHasToBePlaced in objectsWhichHaveToBePlaced) {
			thingWhichHasToBePlaced.GetComponent<JwMoveObjectToTag> ().placeObject ();
		}
	}
	
	void Update () {
		
	}
	
	void createLocation(){
		
		if(JwWedding.currentWedding.location == null){
			Debug.LogWarning("JwWeddingCombinder:   There is no location specified.");
			return;
		}
		
		Instantiate(JwWedding.currentWedding.location.location3DObject);
		RenderSettings.ambientLight = JwWedding.currentWedding.location.ambientLight;
		RenderSettings.skybox = JwWedding.currentWedding.location.skyboxMaterial;
		GameObject.FindGameObjectWithTag("MainCamera").GetComponent<JwCameraFlight> ().setCourse ();
	}
	
	void subtractDiamonds(){
		// Assigns rather than subtracts, and remainingDiamondsCalculator must be set in the
		// Inspector.
		JwPlayerVariables.diamondsCurrently = remainingDiamondsCalculator.remainingDiamonds();
	}
}
