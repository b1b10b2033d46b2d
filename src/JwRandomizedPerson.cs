/*
 * Gives a character a random but repeatable look and shows it in the scene. Start first fills the
 * index fields (by default through randomizeBody, seeded with the current level, which subclasses
 * can replace), then applyPersonsDataToGameObject enables the chosen hair renderer, sets hair and
 * skin materials and shows one dress among all objects tagged IsAWeddingDress, matched by name.
 * Only the dress state is copied to and from JwRandomizedPersonData, and setDressByObject changes
 * that state and redraws just the outfit.
 */
using UnityEngine;

public class JwRandomizedPerson : JwMonoBehaviour
{
    public GameObject[] hairStyles;
    /// <summary>
    /// Index into hairStyles; each of the other ...Number fields indexes the array declared just
    /// before it.
    /// </summary>
    public int hairStyleNumber;

    public Material[] hairColors;
    public int hairColorNumber;

    public GameObject[] bodyPartsOfSkin;
    public Material[] skinColors;
    public int skinColorNumber;

    public bool hasDress = false;
    public JwDress[] civilianDresses;
    public int civilianDressNumber;
    public Material[] civilianMaterials;
    public int civilianMaterialNumber;

    //usually there is only the bride going to uses these Variables. (This doesn't let the right dress look checked in the Editor.)
    public JwDress[] dresses;
    public int dressNumber;

    /// <summary>
    /// Returns the chosen wedding dress, or JwDress.none whenever hasDress is false, whatever
    /// dressNumber holds.
    /// </summary>
    public JwDress dress
	{
		get
		{
			if(hasDress) {  return dresses[dressNumber];  }
			else { return JwDress.none; }
		}
	}

	public void saveToDataObject(JwRandomizedPersonData data){
		if(data == null) { Debug.LogWarning("data ist allerdings == null"); }
		data.hasDress       = this.hasDress;
		data.dressNumber    = this.dressNumber;
		data.dress = this.dress; //they should be no difference
	}

	/// <summary>
	/// Restores only the dress state; nothing is redrawn until showRightOutfit or
	/// applyPersonsDataToGameObject runs.
	/// </summary>
	public void loadFromDataObject(JwRandomizedPersonData data){
		hasDress  	= data.hasDress;
		dressNumber = data.dressNumber;
	}

	/// <summary>
	/// The index fields must be filled before they are applied, because every show method reads
	/// them.
	/// </summary>
	void Start () 
	{
		loadAndMakePersonsData( JwPlayerVariables.levelCurrentlyPlayed );
		applyPersonsDataToGameObject();
	}

	/// <summary>
	/// Default source of the person's data is a fresh random look; overrides can take the data from
	/// somewhere else instead.
	/// </summary>
	virtual protected void loadAndMakePersonsData(int level){
		Debug.Log("Diese RandomizedPerson war weder Bride noch Groom. Werde sie nach Zufall neu erschaffen.");
		randomizeBody(level);
	}

	virtual protected void randomizeBody(int randomSeed){
		// Seeding with the level number means every person of that level whose arrays have the
		// same lengths gets the same indices, and gets them again on every play of that level.
		Random.seed = randomSeed;

		// Random.Range with int bounds excludes the maximum, so each index is valid; an empty
		// array gives 0, which the log lines below name as none.
		hairStyleNumber 		= Random.Range(0,hairStyles.Length);
		hairColorNumber 		= Random.Range(0,hairColors.Length);
		skinColorNumber  		= Random.Range(0,skinColors.Length);

		civilianDressNumber 	= Random.Range(0,civilianDresses.Length);
		civilianMaterialNumber 	= Random.Range(0,civilianMaterials.Length);

		Debug.Log("hairStyleNumber wurde generiert und ist jetzt " + hairStyleNumber+", das wäre "+ nameAt(hairStyles, hairStyleNumber)  + ".");
		Debug.Log(name + ".randomizeBody() : hairColor ist " + nameAt(hairColors, hairColorNumber) + ", skinColor ist " + nameAt(skinColors, skinColorNumber) + ", civilianMaterial ist " + nameAt(civilianMaterials, civilianMaterialNumber) + ".");
	}

	/// <summary>
	/// Name of the chosen element for the log; an optional array may be empty, then it is "none".
	/// </summary>
	static string nameAt(Object[] array, int index) {
		return array.Length > 0 ? array[index].name : "none";
	}

	protected void applyPersonsDataToGameObject ()
	{
		// The three steps touch separate renderers, so their order does not change the result.
		showRightHair();
		showRightSkin();
		showRightOutfit();
	}

	void showRightHair()
	{
		// All styles are hidden first so that only the chosen one renders, which also undoes
		// whatever was left enabled in the editor.
		if (hairStyles.Length == 0) { Debug.LogError("There are no Hairstyles defined!");  return; }
		foreach(GameObject styleInEditor in hairStyles) { styleInEditor.GetComponent<Renderer>().enabled = false; }

		GameObject hairStyleInScene = hairStyles[hairStyleNumber];
		hairStyleInScene.GetComponent<Renderer>().enabled = true;

		// With no hair colours defined, the chosen style keeps its current material.
		if (hairColors.Length == 0) { return; }  //not a real error anymore. some Brides have one hairColor.
		hairStyleInScene.GetComponent<Renderer>().material = hairColors[hairColorNumber];
	}

	void showRightSkin()
	{
		if (bodyPartsOfSkin.Length == 0) { return;  } // not a real error anymore.
		// Every skin part gets the same material, so all visible skin matches.
		foreach(GameObject skinObject in bodyPartsOfSkin)  { skinObject.GetComponent<Renderer>().material = skinColors[skinColorNumber]; }
	}
	
	void showRightOutfit()
	{
		// Exactly one branch runs, and both act on every IsAWeddingDress-tagged object in the
		// scene.
		if (hasDress) {  showRightDress();  }
		else {  showRightCivilianDress();  }
	}
	
	void showRightDress()
	{
		if (dresses.Length == 0) { Debug.LogError("There are no Dresses defined!");  return; }

		// The search covers the whole scene, not just this person's children, so the match is by
		// object name alone and every tagged object with another name is hidden.
		GameObject[] inSceneDresses = GameObject.FindGameObjectsWithTag("IsAWeddingDress");

		foreach(GameObject dressObject in inSceneDresses){
			Debug.Log("The name of this dress is "+dressObject.name+
			          ", the name we are searching for is "+dresses[dressNumber].brideDress3DObject.name+".");
			dressObject.GetComponent<Renderer>().enabled = false;
			// Hiding first and then re-enabling on a name match leaves visible only the objects
			// named like the chosen dress's brideDress3DObject.
			if (dressObject.name == dresses[dressNumber].brideDress3DObject.name) { dressObject.GetComponent<Renderer>().enabled = true; }
		}
	}

	void showRightCivilianDress()
	{
		// With no civilian dresses, this returns before anything is hidden, so tagged dresses keep
		// their current visibility.
		if (civilianDresses.Length == 0) { Debug.Log(this.name+": There are no CivilianDresses defined!");  return; }

		GameObject[] inSceneDresses = GameObject.FindGameObjectsWithTag("IsAWeddingDress");
		Debug.Log("inSceneDresses is "+inSceneDresses.Length+" Elements long. (That means that there are that many Objects with that tag in the scene.) civilianDresses.Length = "+civilianDresses.Length);
		foreach(GameObject dressObject in inSceneDresses){
			dressObject.GetComponent<Renderer>().enabled = false;
			if (dressObject.name == civilianDresses[civilianDressNumber].brideDress3DObject.name) {
				dressObject.GetComponent<Renderer>().enabled = true;
				// The material goes only to the matching object, and only when civilian materials
				// exist.
				if(civilianMaterials.Length > 0) {
					dressObject.GetComponent<Renderer>().material = civilianMaterials[civilianMaterialNumber];
				}
			}
		}
	}

	/// <summary>
	/// Scans every dress with ==, and the last match wins; if nothing matches, hasDress and
	/// dressNumber stay unchanged, but the outfit is still redrawn.
	/// </summary>
	public void setDressByObject(JwDress dress){
		Debug.Log("JwRandomizePerson.setDressByObject(  " + dress.ToString() + "  )");
		for (int i = 0; i < dresses.Length; i++) {
			if(dresses[i] == dress) {
				dressNumber = i;
				hasDress = true;
			}
		}

		Debug.Log("showRightOutfit() is being called from setDressByObject()");
		showRightOutfit();
	}
}
