/*
 * Chooses a map icon's sprite pair and size from what its level unlocks, then shows the reached or
 * the empty sprite depending on the player's progress. setItemAndImageByLevel stores the level and
 * takes the first match in the order location, dress, cook, video, each only when its show flag is
 * on. A matching level gets a 64-pixel icon, and any other falls back to the unspecial pair at 32
 * pixels.
 */
using UnityEngine;
using UnityEngine.UI;

public class JwMapLevelIcon : MonoBehaviour {
	[SerializeField] private Sprite _unspecialEmpty;
	[SerializeField] private Sprite _unspecialReached;
	[SerializeField] private Sprite _locationEmpty;
	[SerializeField] private Sprite _locationReached;
	[SerializeField] private Sprite _dressEmpty;
	[SerializeField] private Sprite _dressReached;
	[SerializeField] private Sprite _cookEmpty;
	[SerializeField] private Sprite _cookReached;
	[SerializeField] private Sprite _videoEmpty;
	[SerializeField] private Sprite _videoReached;
	
	protected int _level;
	public int level {
		get { return _level; }
	}
	
	public JwSerializableWeddingItem weddingItem;
	
	/// <summary>
	/// The chosen pair is kept so setIconAndSize can switch between the two later without repeating
	/// the lookup, as subclasses do.
	/// </summary>
	protected Sprite iconActive;
	protected Sprite iconEmpty;
	
	public bool showIfItsALocation = true;
	public bool showIfItsADress = true;
	public bool showIfItsACook = true;
	public bool showIfItsAVideo = true;
	
	public void setItemAndImageByLevel(int level) {
		_level = level;
		RectTransform thisRectTransform = gameObject.transform as RectTransform;
		thisRectTransform.sizeDelta = new Vector2(64,64); //size
		
		if(JwGameData.LocationByLevelNumber(level) != JwLocation.none && showIfItsALocation) {
			iconActive = _locationReached;
			iconEmpty = _locationEmpty;
		}
		else if(JwGameData.DressByLevelNumber(level) != JwDress.none && showIfItsADress) {
			iconActive = _dressReached;
			iconEmpty = _dressEmpty;
		}
		else if(JwGameData.CookByLevelNumber(level) != JwCook.none && showIfItsACook) {
			iconActive = _cookReached;
			iconEmpty = _cookEmpty;
		}
		else if(JwGameData.VideoOpportunityByLevelNumber(level) && showIfItsAVideo) {
			iconActive = _videoReached;
			iconEmpty = _videoEmpty;
		}
		else {
			thisRectTransform.sizeDelta = new Vector2(32,32); //size
			iconActive = _unspecialReached;
			iconEmpty = _unspecialEmpty;
		}
		
		// e.g. with highest finished level 4, levels up to 4 show the reached sprite and level 5
		// the empty one.
		bool levelIsActive = (level <= JwPlayerVariables.highestFinishedLevel);
		setIconAndSize(levelIsActive);
	}
	
	protected void setIconAndSize(bool levelIsActive) {
		if(levelIsActive) {
			gameObject.GetComponent<Image>().sprite = iconActive;
		}
		else {
			gameObject.GetComponent<Image>().sprite = iconEmpty;
		}
	}
	
}
