/*
 * A serializable record of a level's name, number and map icon position, with the position
 * defaulting to the map centre (0.5, 0.5). Only the name has a public setter.
 */
using UnityEngine;

[System.Serializable, ExecuteInEditMode]
public class JwMapPosition {
	
	[SerializeField]
	private string _name;
	
	[SerializeField]
	protected int _levelNumber;
	
	[SerializeField]
	private Vector2 _iconPosition = new Vector2(0.5f,0.5f);
	
	public JwMapPosition() {
		
	}
	public JwMapPosition(int levelNumber, Vector2 mapPosition, string name) {
		_levelNumber = levelNumber;
		_iconPosition = mapPosition;
		_name = name;
	}
	
	public virtual string name {
		get { return _name; }
		set { _name = value; }
	}
	
	public int levelNumber {
		get { return _levelNumber; }
	}
	public Vector2 iconPosition {
		get { return _iconPosition; }
	}
}
