/*
 * Builds a level map on start. It sizes the map image to a square that fits the screen height and
 * works out a zone that keeps the focus away from the map edges. It then spawns one icon for each
 * level in the game's level path, with clicks wired to the subclass. While spawning it records a
 * start and a final focus point. Each frame afterwards it moves this object's pivot linearly
 * between them over a fixed time, clamped to the zone.
 */
using UnityEngine;
using UnityEngine.UI;

public abstract class JwDistributeThingsOnMap : MonoBehaviour {
	public Image map;
	public JwMapLevelIcon mapLevelIcon;
	public bool doMapMovement = true;
	
	public float timeUntilFocusHasMovedToFinalTarget = 2.0f;
	
	protected Vector2 focusSaveZoneMin;
	protected Vector2 focusSaveZoneMax;
	
	protected Vector2 focusStart;
	protected Vector2 focusFinal;
	
	// Use this for initialization
	void Start () {
		strechMapForScreen();
		populateMap();
	}
	// Update is called once per frame
	public void Update () {
		updateFocus();
	}
	
	private void strechMapForScreen() {
		// Picks the smallest of 1024, 2048 and 4096 that is at least the screen height; e.g. a
		// height of 1080 gives 2048.
		float mapSize;
		if(!(Screen.height > 1024)) { //Yes, this is important for screens with less than 1024pixels height.
			mapSize = 1024.0f;
		}
		else if(!(Screen.height > 2048)) {
			mapSize = 2048.0f;
		}
		else {
			mapSize = 4096.0f;
		}
		map.rectTransform.sizeDelta = new Vector2(mapSize, mapSize);
		
		// Half the screen as a fraction of the map, so a clamped pivot stays at least half a
		// screen from each map edge; e.g. 1920x1080 on a 2048 map gives min (0.47, 0.26) and max
		// (0.53, 0.74).
		float saveZoneXmin = (Screen.width*0.5f)/mapSize;
		float saveZoneYmin = (Screen.height*0.5f)/mapSize;
		float saveZoneXmax = 1.0f - saveZoneXmin;
		float saveZoneYmax = 1.0f - saveZoneYmin;
		
		focusSaveZoneMin = new Vector2(saveZoneXmin, saveZoneYmin);
		focusSaveZoneMax = new Vector2(saveZoneXmax, saveZoneYmax);
	}
	
	private void populateMap() {
		int firstLevel = JwGameData.startLevelPathAt;
		int lastLevel = JwGameData.endLevelPathAt;
		
		for(int i = firstLevel; i <= lastLevel; i++) {
			Vector2 position = JwGameData.levelMapPositionByNumberAdvanced(i);
			
			JwMapLevelIcon mapIcon = Instantiate<JwMapLevelIcon>(mapLevelIcon);
			RectTransform mapIconRectTransform = mapIcon.gameObject.transform as RectTransform;
			mapIconRectTransform.SetParent(map.rectTransform); // setting parent
			mapIconRectTransform.anchorMax = position;
			mapIconRectTransform.anchorMin = position;
			mapIconRectTransform.anchoredPosition = new Vector2(0,0);
			mapIconRectTransform.sizeDelta = new Vector2(32,32); //size
			
			
			// Levels past the highest finished one are drawn at half alpha.
			if(i > JwPlayerVariables.highestFinishedLevel) {
				mapIcon.GetComponent<Image>().color = new Color(1,1,1,0.5f);
			}
			mapIcon.setItemAndImageByLevel(i);
			specialChangesToMapLevelIcons(mapIcon, i);
			
			Button iconButton = mapIcon.gameObject.GetComponent<Button>();
			// mapIcon is declared inside the loop, so each lambda captures its own icon and
			// reports that icon's level.
			iconButton.onClick.AddListener(()=>onIconClick(mapIcon.level));
			
			decideWetherToFocusTheMapOnThisIcon(mapIcon, i, position);
		}
	}
	public abstract void specialChangesToMapLevelIcons(JwMapLevelIcon mapIcon, int level);
	public abstract void onIconClick(int level);
	
	protected void focusMapOnPosition(Vector2 position) {
		
		Vector2 clampedPivot = Vector2.Max(Vector2.Min(position, focusSaveZoneMax), focusSaveZoneMin);
		GetComponent<RectTransform>().pivot = clampedPivot;
	}
	protected void updateFocus() {
		// After the set time the pivot stays where the last frame put it; before it, progress runs
		// from 0 to 1, e.g. at 1 s of 2 s the focus is halfway.
		if(Time.timeSinceLevelLoad > timeUntilFocusHasMovedToFinalTarget) return;
		//now the movement calculation
		Vector2 currentFocus = focusStart + (focusFinal - focusStart)*(Time.timeSinceLevelLoad/timeUntilFocusHasMovedToFinalTarget);
		focusMapOnPosition(currentFocus);//currentFocus is calculated. Lets focus it!
	}
	
	
	public void decideWetherToFocusTheMapOnThisIcon(JwMapLevelIcon mapIcon, int level, Vector2 position) {
		// focusFinal keeps its default (0,0) unless a spawned level matches one of the two cases
		// below.
		if(level == 0) focusStart = position;
		
		if(level == 0 && doMapMovement == false) 
			focusFinal = position; //make the map immobile if desired
		if(level == JwPlayerVariables.levelCurrentlyPlayed && doMapMovement == true) 
			focusFinal = position; //focus on the level that the player displayed before
	}
}
