/*
 * Holds a person's dress state and two wishes, and turns the wishes into a heart score.
 */
using UnityEngine;

public class JwRandomizedPersonData {

	public bool hasDress;
	public int dressNumber;

	public JwDress dress = JwDress.none; ///////DO NOT USE!!!
	
	public JwWish bigWish;
	public JwWish smallWish;

	public virtual void randomizeWishes(int randomSeed)
	{
		// Each wish gets the seed shifted by its own offset.
		bigWish = 	JwGameData.randomWish(randomSeed + 379 );
		smallWish = JwGameData.randomWish(randomSeed + 3587 );
	}

	public int calculateHearts ()
	{
		// The big wish counts double: for example, 1.2 and 0.5 give 1.2 × 2 + 0.5 = 2.9, which
		// rounds to 3.
		float percentage = bigWish.calculateHearts() * 2 + smallWish.calculateHearts();
		return Mathf.RoundToInt(percentage);
	}
}
