/*
 * Computes a screen-based placement unit once per app run and exposes it, in pixels and as
 * fractions of screen height and width, through static getters. The static flag survives scene
 * loads, so later Awake calls return early and the values keep the screen size seen at the first
 * Awake. Each getter logs an error if it is read before that first Awake, and a warning on every
 * read.
 */
using UnityEngine;

public class JwGameGlobals : MonoBehaviour 
{
	// HIER MUSS IRGENDWIE STATIC HIN, JEDES SCENE STARTET DEN GANZEN SCHEIß SONST NEU!
	private static bool staticsHaveBeenInitialized = false;
	
	private static float _placementUnitAsPixels;
	public static float placementUnitAsPixels
	{
		get
		{
			if (!staticsHaveBeenInitialized)
			{
				Debug.LogError("JwGameGlobals has been acessed, but has not been initialized! There will be wrong values!");
			}
			Debug.LogWarning("JwGameGlobals.placementUnitAsPixels is still in use here!");
			return _placementUnitAsPixels;
		}
		
	}
	private static float _placementUnitAsHeightFraction;
	public static float placementUnitAsHeightFraction
	{
		get // this could replace height and width, but currently it is ok
		{
			if (!staticsHaveBeenInitialized)
			{
				Debug.LogError("JwGameGlobals has been acessed, but has not been initialized! There will be wrong values!");
			}
			Debug.LogWarning("JwGameGlobals.placementUnitAsHeightFractio is still in use here!");
			return _placementUnitAsHeightFraction;
		}
	}
	private static float _placementUnitAsWidthFraction;
	public static float placementUnitAsWidthFraction 
	{
		get
		{
			if (!staticsHaveBeenInitialized)
			{
				Debug.LogError("JwGameGlobals has been acessed, but has not been initialized! There will be wrong values!");
			}
			Debug.LogWarning("JwGameGlobals.placementUnitAsWidthFraction is still in use here!");
			return _placementUnitAsWidthFraction;
		}
	}
	void Awake() 
	{	
		initializeStaticVariables();
	}
	void initializeStaticVariables() 
	{
		if (staticsHaveBeenInitialized)
		{
			return; // because a scene-change calls awake
		}
		// The unit fits 16 down and 10 across, whichever is smaller: a 1080x1920 screen gives
		// min(120, 108) = 108 pixels, so the height fraction is 0.05625 and the width fraction is
		// 0.1.
		_placementUnitAsPixels = Mathf.Min(Screen.height/16f, Screen.width/10f);
		_placementUnitAsHeightFraction = _placementUnitAsPixels / Screen.height ; // should bebe 60/960 = 0,0625
		_placementUnitAsWidthFraction = _placementUnitAsPixels / Screen.width ; // should bebe 60/600 = 0,1
		print("JwGameGlobals:   Awake-Function/initializeStaticVariables() works, placementUnitAsHeightFraction = " + _placementUnitAsHeightFraction + " (should be 0.0625), placementUnitAsWidthFraction = " + _placementUnitAsWidthFraction + " (should be 0.1)");
		staticsHaveBeenInitialized = true;
	}
}
