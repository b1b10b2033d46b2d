/*
 * Switches the game between Unity scenes. Every public load method first calls endingTheScene,
 * then logs and loads its target scene; the one exception is loadLastScreenInGameProgression when
 * it has no target. endingTheScene records the current scene name in the static
 * _lastScreenThePlayerWasIn and raises the static EndOfScreenEvent. loadNextScreen also runs
 * doAnalyticsAtImpendingScreenChange before that step, and loadShopScreen sends its own
 * first-visit event. Static fields keep their values across scene loads for the whole run, so the
 * back target and the once-per-session flags are shared by all instances, while the per-screen
 * analytics counters belong to each component.
 */
using System;
using UnityEngine;

public class JwChangeScreen : MonoBehaviour {

	public delegate void EndOfScreenEventHandler ();
	/// <summary>
	/// The event is static, so handlers subscribe without a reference to any JwChangeScreen; each
	/// subscriber must remove itself, since the event otherwise keeps calling it after its scene is
	/// gone.
	/// </summary>
	public static event EndOfScreenEventHandler EndOfScreenEvent;
	
	[SerializeField]
	private string _nextScreenInGameProgression;  // name of the next level to load 
    
    /// <summary>
    /// Start copies this into the back target when no scene has been recorded yet.
    /// </summary>
    [SerializeField]
    private string _defaultScreen = "MainMenue";

	[SerializeField]
	private string _lastScreenInGameProgression;  // name of the last level to load
						// is is used fo example for going back to the camera
						// after showing helpScreen, creditScreen...

	// the following vars store the first time the player entered a 
	// screen, so we can do analytics data collection
	private int highestCookScreenLevelReached = -1;
	private int highestLocationScreenLevelReached = -1;
	private int highestDressScreenLevelReached = -1;
	/// <summary>
	/// Static, so once set to false they stay false across all later scene loads until the
	/// application restarts; each gates one first-time-this-session analytics event.
	/// </summary>
	private static bool playButton_hasNotBeenPressedInThisSession = true;
	private static bool shopButton_hasNotBeenPressedInThisSession = true;

	// this one stores the level the player was in last;
	private static string _lastScreenThePlayerWasIn;

	/// <summary>
	/// Gives loadLastScreenThePlayerWasIn a target before any switch has happened; null, empty and
	/// "-1" all count as unset, and a recorded scene name is never overwritten here.
	/// </summary>
	void Start () {
		if (   _lastScreenThePlayerWasIn == null 
		    || _lastScreenThePlayerWasIn == string.Empty
		    || _lastScreenThePlayerWasIn == "-1")
		{
			_lastScreenThePlayerWasIn = _defaultScreen;
		}
	}
	
	public void loadNextScreen() {
		// Analytics run before endingTheScene, so they read weddingsDoneSinceGameStart before any
		// EndOfScreenEvent subscriber has run; JwEndScreenWedding, for one, increments it there.
		doAnalyticsAtImpendingScreenChange();
		
		endingTheScene ();
		
		Jw_Debug.Log (GetType ().Name + ": ending the scene and switching " 
		              + "to the _nextScreenInGameProgression '" 
		              + _nextScreenInGameProgression + "'. \n(Time since Startup: " 
		              + Time.realtimeSinceStartup + "s");
		
		// The target comes only from the inspector field, so each scene's component decides where
		// "next" leads.
		Application.LoadLevel (_nextScreenInGameProgression);
	}
	
	// either OLD
	public void loadLastScreenInGameProgression() {
		// When the inspector field is null or empty, the method logs and returns before
		// endingTheScene, so no EndOfScreenEvent is raised and _lastScreenThePlayerWasIn keeps its
		// old value.
		if (  String.IsNullOrEmpty(_lastScreenInGameProgression)
		   || _lastScreenInGameProgression == string.Empty) 
		{
			Debug.LogError("JwChangeScreen.loadLastScreenInGameProgression() tried to load a screen that was not set.");
			return;
		}
		
		endingTheScene ();
		
		Jw_Debug.Log (GetType ().Name + ": ending the scene and switching "
		              + "to the _lastScreenInGameProgression '" 
		              + _lastScreenInGameProgression + "'. \n(Time since Startup: " 
		              + Time.realtimeSinceStartup + "s");
		
		Application.LoadLevel (_lastScreenInGameProgression);
	}
	// or NEW
	public void loadLastScreenThePlayerWasIn() {
		Debug.Log("JwChangeScreen.loadLastScreenThePlayerWasIn() was called. _lastScreenThePlayerWasIn == '" + _lastScreenThePlayerWasIn + "'");
		if (_lastScreenThePlayerWasIn == string.Empty
		    || _lastScreenThePlayerWasIn == string.Empty) 
		{
			Debug.LogError("JwChangeScreen.loadLastScreenThePlayerWasIn() tried to load a screen that was not set.");
			return;
		}
		
		// endingTheScene overwrites _lastScreenThePlayerWasIn with the current scene name, so
		// without this copy the current scene would be reloaded; in the Help example the copy
		// holds CookScreen while the field becomes Help.
		var saveForLater = _lastScreenThePlayerWasIn;
		
		endingTheScene ();
		
		Jw_Debug.Log (GetType ().Name + ": ending the scene and switching "
		              + "to the _lastScreenThePlayerWasIn '" 
		              + saveForLater + "'. \n(Time since Startup: " 
		              + Time.realtimeSinceStartup + "s");
		
		Application.LoadLevel (saveForLater);
	}

	public void loadShopScreen() {
		
		// The static flag makes this event fire on the first shop visit of a run only, with the
		// same two player counters the other events send.
		if (shopButton_hasNotBeenPressedInThisSession) {
			
			UnityEngine.Analytics.Analytics.CustomEvent("OpenedShopFirstTimeThisSession",
			                                            new System.Collections.Generic.Dictionary <string,System.Object>
			                                            {	
														{"weddingsDoneSinceGameStart", JwPlayerVariables.weddingsDoneSinceGameStart},
														{"levelReachedSinceInstall", JwPlayerVariables.highestFinishedLevel}
														}
			                                            );
			
			shopButton_hasNotBeenPressedInThisSession = false;
			                                            
		}
		
		
		endingTheScene ();
		
		Jw_Debug.Log (this.GetType().Name + ": ending the scene and switching " 
					  + "to the shopScreen 'Shop'. \n(Time since Startup: " 
		              + Time.realtimeSinceStartup + "s");
		
		// Scene names passed as literals here and in the loaders below must match scenes added to
		// the build settings, or the load fails.
		Application.LoadLevel ("Shop");
	}
	
		public void loadSuperSonicVideoScreen() {
		endingTheScene ();
		
		Jw_Debug.Log (this.GetType().Name + ": ending the scene and switching " 
					  + "to the JwScreens.superSonicVideoScreen 'SuperSonicVideoScreen'. \n(Time since Startup: " 
		              + Time.realtimeSinceStartup + "s");
		
		Application.LoadLevel ("SuperSonicVideoScreen");
	}


	public void loadCredits() {
		endingTheScene ();
		
		Jw_Debug.Log (GetType ().Name + ": ending the scene and switching " 
		              + "to the JwScreens.creditsScreen 'Credits'. \n(Time since Startup: " 
		              + Time.realtimeSinceStartup + "s");
		
		Application.LoadLevel ("Credits");
	}

	public void loadHelpScreen() {
		endingTheScene ();
		
		Jw_Debug.Log (GetType ().Name + ": ending the scene and switching " 
		              + "to the JwScreens.helpScreen 'Help'. \n(Time since Startup: " 
		              + Time.realtimeSinceStartup + "s");
		
		Application.LoadLevel ("Help");
	}
	
	public void loadOptionScreen() {
		endingTheScene ();
		
		Jw_Debug.Log (GetType ().Name + ": ending the scene and switching " 
		              + "to the JwScreens.optionScreen 'optionScreen'. \n(Time since Startup: " 
		              + Time.realtimeSinceStartup + "s");
		
		Application.LoadLevel ("optionScreen");
	}
	
	public void loadMainMenue() {
		endingTheScene ();
		
		Jw_Debug.Log (GetType ().Name + ": ending the scene and switching " 
		              + "to the JwScreens.mainMenue 'MainMenue'. \n(Time since Startup: " 
		              + Time.realtimeSinceStartup + "s");
		
		Application.LoadLevel ("MainMenue");
	}
	
	private void endingTheScene() {
		// Recorded before the event is raised, so subscribers already see the scene being left as
		// the back target.
		_lastScreenThePlayerWasIn = Application.loadedLevelName;
		
		// Raising an event with no subscribers would throw a NullReferenceException, hence the
		// check; with none, only a log line is written.
		if ( EndOfScreenEvent != null ) {
			Debug.Log("JwChangeScreens.endingTheScene(): The EndOfScreenEvent does have subscribers. \n _lastScreenThePlayerWasIn == '" + _lastScreenThePlayerWasIn + "'");
			EndOfScreenEvent ();
		}
		else
		{
			Debug.Log("JwChangeScreens.endingTheScene(): The EndOfScreenEvent has NO subscribers! \n _lastScreenThePlayerWasIn == '" + _lastScreenThePlayerWasIn + "'");
		}
	}
	
	/// <summary>
	/// Sends analytics based on the target in _nextScreenInGameProgression and the static player
	/// counters; several events can fire in one call, e.g. a switch to CoupleScreen at count 0
	/// fires three.
	/// </summary>
	private void doAnalyticsAtImpendingScreenChange() {
		// fire an analytics event the first time a player starts a wedding in a session
		if (  playButton_hasNotBeenPressedInThisSession
		    && _nextScreenInGameProgression == "CoupleScreen") {
			
			UnityEngine.Analytics.Analytics.CustomEvent("PressedPlayViaMainMenue",
			                                            new System.Collections.Generic.Dictionary <string,System.Object>
			                                            {}
			                                            );
			
			playButton_hasNotBeenPressedInThisSession = false;
			
		}
		
		// fire an analytics event at every wedding a player starts
		if (  _nextScreenInGameProgression == "CoupleScreen" 
		    && JwPlayerVariables.weddingsDoneSinceGameStart < 10) {
			
			// Fires on every switch to CoupleScreen while weddingsDoneSinceGameStart is 0 through
			// 9; from 10 on it stops.
			UnityEngine.Analytics.Analytics.CustomEvent("StartedANewWedding",
			                                            new System.Collections.Generic.Dictionary <string,System.Object>
			                                            {	
														{"weddingsDoneSinceGameStart", JwPlayerVariables.weddingsDoneSinceGameStart},
														{"levelReachedSinceInstall", JwPlayerVariables.highestFinishedLevel}
														}
			                                            );
			                                            
			
			                                            
		}
		
		// fire an analytics event every 5th wedding the player starts in a row
		if (  _nextScreenInGameProgression == "CoupleScreen" 
		    && JwPlayerVariables.weddingsDoneSinceGameStart % 5 == 0) {
			
			// The modulo test also holds at 0, so counts 0, 5, 10, 15 and onward all fire this,
			// with no upper limit.
			UnityEngine.Analytics.Analytics.CustomEvent("PlayedALotOfWeddingsInARow",
			                                            new System.Collections.Generic.Dictionary <string,System.Object>
			                                            {	
														{"weddingsDoneSinceGameStart", JwPlayerVariables.weddingsDoneSinceGameStart},
														{"levelReachedSinceInstall", JwPlayerVariables.highestFinishedLevel}
														}
			                                            );
			                                            
			
			                                            
		}
		
		// fire an analytics event the first time the player reaches a new tier of the game,
		// that is: this is for the first wedding of that tier
		if (  JwPlayerVariables.weddingsDoneSinceGameStart < 5) {
			// Each stored value starts at -1, so at count 0 the first entry fires (-1 < 0) and
			// stores 0; a second entry at count 0 is skipped, and the next one fires once the
			// count reaches 1. From count 5 on, nothing in this block runs.
			if (   _nextScreenInGameProgression == "CookScreen" 
			    && highestCookScreenLevelReached < JwPlayerVariables.weddingsDoneSinceGameStart) {
				
				UnityEngine.Analytics.Analytics.CustomEvent("EnteredCookScreen",
				                                            new System.Collections.Generic.Dictionary <string,System.Object>
				                                            {	
															{"weddingsDoneSinceGameStart", JwPlayerVariables.weddingsDoneSinceGameStart},
															{"levelReachedSinceInstall", JwPlayerVariables.highestFinishedLevel}
															}
				                                            );
				                                            
				
				// Updated only after the event is sent, so the guard above lets through at most
				// one event per screen per count value.
				highestCookScreenLevelReached = JwPlayerVariables.weddingsDoneSinceGameStart;
				
			}
				
				
			if (   _nextScreenInGameProgression == "LocationScreen" 
			    && highestLocationScreenLevelReached < JwPlayerVariables.weddingsDoneSinceGameStart) {
				UnityEngine.Analytics.Analytics.CustomEvent("EnteredLocationScreen",
				                                            new System.Collections.Generic.Dictionary <string,System.Object>
				                                            {	
															{"weddingsDoneSinceGameStart", JwPlayerVariables.weddingsDoneSinceGameStart},
															{"levelReachedSinceInstall", JwPlayerVariables.highestFinishedLevel}
															}
				                                            );
				
				highestLocationScreenLevelReached = JwPlayerVariables.weddingsDoneSinceGameStart;
			}
				
				
			if (   _nextScreenInGameProgression == "DressScreen" 
			    && highestDressScreenLevelReached < JwPlayerVariables.weddingsDoneSinceGameStart) {
				
				UnityEngine.Analytics.Analytics.CustomEvent("EnteredDressScreen",
				                                            new System.Collections.Generic.Dictionary <string,System.Object>
				                                            {	
															{"weddingsDoneSinceGameStart", JwPlayerVariables.weddingsDoneSinceGameStart},
															{"levelReachedSinceInstall", JwPlayerVariables.highestFinishedLevel}
															}
				                                            );
				
				                            
				highestDressScreenLevelReached = JwPlayerVariables.weddingsDoneSinceGameStart;
				
			}
			
			// Unlike the three screens above, there is no stored-value guard, so every switch here
			// fires while the count is below 5.
			if (   _nextScreenInGameProgression == "WeddingScreen") {
				
				UnityEngine.Analytics.Analytics.CustomEvent("EnteredWeddingScreen",
				                                            new System.Collections.Generic.Dictionary <string,System.Object>
				                                            {	
															{"weddingsDoneSinceGameStart", JwPlayerVariables.weddingsDoneSinceGameStart},
															{"levelReachedSinceInstall", JwPlayerVariables.highestFinishedLevel}
															}
				                                            );
				                                            
				
			}
				
			// Also unguarded: fires on each switch to this screen while the count is below 5.
			if (   _nextScreenInGameProgression == "BetweenWeddingsScreen") {
				
				UnityEngine.Analytics.Analytics.CustomEvent("EnteredBeweenWeddingsScreen",
				                                            new System.Collections.Generic.Dictionary <string,System.Object>
				                                            {
															{"weddingsDoneSinceGameStart", JwPlayerVariables.weddingsDoneSinceGameStart},
															{"levelReachedSinceInstall", JwPlayerVariables.highestFinishedLevel}
															}
				                                            );
				                           
				
			}

		}
	}
	
}
