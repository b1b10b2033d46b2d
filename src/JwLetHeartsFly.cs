/*
 * On start, computes how many hearts the bride's and the groom's wishes earn for the current
 * wedding. It logs a breakdown of the sums and activates that many heart objects found by tag.
 * Bride hearts take the first slots of the found array and groom hearts the slots right after
 * them. Each heart gets the person it starts from and a start time one second after the previous
 * heart's, with groom hearts offset by half a second.
 */
using UnityEngine;

public class JwLetHeartsFly : JwMonoBehaviour {
	public float timeUntilTheFirstHeartFlies = 1.0f;
	
	private int heartsFromBride;
	private int heartsFromGroom;
	
	// Use this for initialization
	void Start () {
		
		// The log prints each total beside big-wish hearts times two plus small-wish hearts, so
		// the two can be compared in the console.
		heartsFromBride = JwWedding.currentWedding.brideData.calculateHearts();
		heartsFromGroom = JwWedding.currentWedding.groomData.calculateHearts();
		string heartExplanation = " JwLetHeartsFly.Start():\n";
		heartExplanation += " I calculated the hearts the player gets from this wedding. Here are the details:\n";
		heartExplanation += " The bride mainly wanted " + JwWedding.currentWedding.brideData.bigWish.name + 
			". => " + JwWedding.currentWedding.brideData.bigWish.calculateHearts()*2f + " / 2 hearts. \n";
		heartExplanation += " The bride also wanted " + JwWedding.currentWedding.brideData.smallWish.name + 
			". => " + JwWedding.currentWedding.brideData.smallWish.calculateHearts() + " / 1 hearts. \n";
		heartExplanation += " She got " + JwWedding.currentWedding.brideData.bigWish.calculateHearts()*2f +
			"+" + JwWedding.currentWedding.brideData.smallWish.calculateHearts()
			+ "=" + (JwWedding.currentWedding.brideData.bigWish.calculateHearts()*2f
			         + JwWedding.currentWedding.brideData.smallWish.calculateHearts())
			+ "=" + heartsFromBride + " hearts \n";
		
		heartExplanation += "\n";
		
		heartExplanation += " The groom mainly wanted " + JwWedding.currentWedding.groomData.bigWish.name + 
			". => " + JwWedding.currentWedding.groomData.bigWish.calculateHearts()*2f + " / 2 hearts. \n";
		heartExplanation += " The groom also wanted " + JwWedding.currentWedding.groomData.smallWish.name + 
			". => " + JwWedding.currentWedding.groomData.smallWish.calculateHearts() + " / 1 hearts. \n";
		heartExplanation += " Se got " + JwWedding.currentWedding.groomData.bigWish.calculateHearts()*2f +
			"+" + JwWedding.currentWedding.groomData.smallWish.calculateHearts()
			+ "=" + (JwWedding.currentWedding.groomData.bigWish.calculateHearts()*2f
			         + JwWedding.currentWedding.groomData.smallWish.calculateHearts())
			+ "=" + heartsFromGroom + " hearts \n";
		
		
		heartExplanation += "\n";
		heartExplanation += "\n";
		
		
		// This second block repeats the same figures under its own heading.
		heartExplanation += " With a floating-point 2.0 Factor:\n";
		heartExplanation += " I calculated the hearts the player gets from this wedding. Here are the details:\n";
		heartExplanation += " The bride mainly wanted " + JwWedding.currentWedding.brideData.bigWish.name + 
			". => " + JwWedding.currentWedding.brideData.bigWish.calculateHearts()*2f + " / 2 hearts. \n";
		heartExplanation += " The bride also wanted " + JwWedding.currentWedding.brideData.smallWish.name + 
			". => " + JwWedding.currentWedding.brideData.smallWish.calculateHearts() + " / 1 hearts. \n";
		heartExplanation += " She got " + JwWedding.currentWedding.brideData.bigWish.calculateHearts()*2f +
			"+" + JwWedding.currentWedding.brideData.smallWish.calculateHearts()
			+ "=" + (JwWedding.currentWedding.brideData.bigWish.calculateHearts()*2f
			         + JwWedding.currentWedding.brideData.smallWish.calculateHearts())
			+ "=" + heartsFromBride + " hearts \n";
		
		heartExplanation += "\n";
		
		heartExplanation += " The groom mainly wanted " + JwWedding.currentWedding.groomData.bigWish.name + 
			". => " + JwWedding.currentWedding.groomData.bigWish.calculateHearts()*2f + " / 2 hearts. \n";
		heartExplanation += " The groom also wanted " + JwWedding.currentWedding.groomData.smallWish.name + 
			". => " + JwWedding.currentWedding.groomData.smallWish.calculateHearts() + " / 1 hearts. \n";
		heartExplanation += " Se got " + JwWedding.currentWedding.groomData.bigWish.calculateHearts()*2f +
			"+" + JwWedding.currentWedding.groomData.smallWish.calculateHearts()
			+ "=" + (JwWedding.currentWedding.groomData.bigWish.calculateHearts()*2f
			         + JwWedding.currentWedding.groomData.smallWish.calculateHearts())
			+ "=" + heartsFromGroom + " hearts \n";
		
		Debug.Log(heartExplanation);
		
		// The array needs at least heartsFromBride + heartsFromGroom entries, or the indexing
		// below throws IndexOutOfRangeException.
		GameObject[] hearts = GameObject.FindGameObjectsWithTag("FlyingHeart");
		for(int i = 0; i < heartsFromBride; i++) {
			hearts[i].GetComponent<JwUiFlyingHeart>().isBeingUsed = true;
			hearts[i].GetComponent<JwUiFlyingHeart>().tagOfPerson = "Bride";
			// e.g. with a first delay of 1, bride hearts start at 1, 2 and 3 seconds after load.
			hearts[i].GetComponent<JwUiFlyingHeart>().startTime = timeUntilTheFirstHeartFlies + i;
		}
		for(int i = 0; i < heartsFromGroom; i++) {
			// e.g. 3 bride hearts put groom heart 0 at index 3, starting at 1.5 s.
			hearts[i + heartsFromBride].GetComponent<JwUiFlyingHeart>().isBeingUsed = true;
			hearts[i + heartsFromBride].GetComponent<JwUiFlyingHeart>().tagOfPerson = "Groom";
			hearts[i + heartsFromBride].GetComponent<JwUiFlyingHeart>().startTime = (timeUntilTheFirstHeartFlies + i) + 0.5f;
		}
	}
}
