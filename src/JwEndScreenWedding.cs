/*
 * Closes the current wedding whenever a JwChangeScreen switch raises EndOfScreenEvent while this
 * component is enabled. It advances the progression counters, adds the hearts scored by bride and
 * groom to the player's total, stores that amount in PlayerPrefs for the level played, and then
 * starts a new current wedding. Since it reacts to every switch made while it is enabled, any
 * screen change from its scene counts as a finished wedding.
 */
using UnityEngine;

public class JwEndScreenWedding : MonoBehaviour {

	void OnEnable() {
		JwChangeScreen.EndOfScreenEvent += onEndOfScreen;
	}
	
	void OnDisable() {
		// The event is static, so without removing the handler here a disabled or destroyed
		// component would still be called on later switches.
		JwChangeScreen.EndOfScreenEvent -= onEndOfScreen;
	}
	
	public void onEndOfScreen() {
		setAllTheLevelProgressionCounters();
		
		// Read before beginNewCurrentWedding below replaces JwWedding.currentWedding; in the
		// reverse order the new, empty wedding would be scored.
		var heartsFromThisWedding = JwWedding.currentWedding.brideData.calculateHearts() 
								+ JwWedding.currentWedding.groomData.calculateHearts();
		
		JwPlayerVariables.heartsCurrently += heartsFromThisWedding;
		
		// One key per level, e.g. level 3 writes "heartsAtStep3"; replaying a level overwrites its
		// earlier value.
		PlayerPrefs.SetInt("heartsAtStep" + JwPlayerVariables.levelCurrentlyPlayed,
						   heartsFromThisWedding);
		
		Debug.Log("JwEndScreenwedding.onEndOfScreen(): I gained " +
				    heartsFromThisWedding + " hearts at this " + 
					JwPlayerVariables.levelCurrentlyPlayed + 
					"th wedding. I will write this to 'heartsAtStep" +
					JwPlayerVariables.levelCurrentlyPlayed +
					"'.");
		
		
		JwWedding.beginNewCurrentWedding();
		
	}
	
	private void setAllTheLevelProgressionCounters() {
		
		// Incremented on every call, whichever branch below runs.
		JwPlayerVariables.weddingsDoneSinceGameStart++;
		
		if (JwPlayerVariables.levelCurrentlyPlayed < 0) {
			Debug.LogError(GetType().Name + ".setAllTheLevelProgressionCounters(): Something is wrong: We are playing in level " + JwPlayerVariables.levelCurrentlyPlayed + ", which is less than zero!");
		}
		else if ( JwPlayerVariables.levelCurrentlyPlayed <= JwPlayerVariables.highestFinishedLevel ) {
			Debug.Log(GetType().Name + ".setAllTheLevelProgressionCounters(): Player has played wedding nr."
			          + JwPlayerVariables.levelCurrentlyPlayed
			          + ", highestFinishedLevel is " + JwPlayerVariables.highestFinishedLevel
			          + ". \n I will change nothing.");
		}
		else if ( JwPlayerVariables.levelCurrentlyPlayed == ( JwPlayerVariables.highestFinishedLevel + 1 ) ) {
			Debug.Log(GetType().Name + ".setAllTheLevelProgressionCounters(): Ok, the following Numbers should be equal: " +
					  JwPlayerVariables.levelCurrentlyPlayed + " : (" + JwPlayerVariables.highestFinishedLevel +
					  "+1). Are they?");
			
			JwPlayerVariables.highestFinishedLevel++;
			
			Debug.Log(GetType().Name + ".setAllTheLevelProgressionCounters(): Ok, the following Numbers should NOT be equal: " +
					  JwPlayerVariables.levelCurrentlyPlayed + " : " + JwPlayerVariables.highestFinishedLevel +
					  ". Are they?");
			
			Debug.Log(GetType().Name + ".setAllTheLevelProgressionCounters(): Player has played wedding nr."
			          + JwPlayerVariables.levelCurrentlyPlayed
			          + ", highestFinishedLevel has been set to " 
			          + JwPlayerVariables.highestFinishedLevel);
		}
		else {
			Debug.LogError(GetType().Name + ".setAllTheLevelProgressionCounters(): Something is wrong: Somehow we reached an unreachable case! ( levelCurrentlyPlayed=" + JwPlayerVariables.levelCurrentlyPlayed +
			               ", highestFinishedLevel is " + JwPlayerVariables.highestFinishedLevel + ".)");
		}
		
		Debug.Log(GetType().Name + ".setAllTheLevelProgressionCounters(): Player has played wedding nr."
		          + JwPlayerVariables.levelCurrentlyPlayed + ", highestFinishedLevel has been set to " 
		          + JwPlayerVariables.highestFinishedLevel
		          );
	}	
}
