/*
 * Holds one wedding: a random budget, bride and groom data, a location and a cook, and it works
 * out the budget left after their prices. One current wedding is kept statically and built lazily.
 * beginNewCurrentWedding only sets a flag, so the replacement is made on the next read of
 * currentWedding.
 */
using UnityEngine;

[ExecuteInEditMode]
public class JwWedding {

	static JwWedding _currentWedding;
	static bool _itsTimeForANewCurrentWedding = false;

	private int _budget;
	protected JwRandomizedPersonData _brideData;
	protected JwRandomizedPersonData _groomData;
	private JwLocation _location = JwLocation.none;
	private JwCook _cook = JwCook.none;

	//	I can not simply subclass JwWedding from ScriptableObject, because then <https://docs.unity3d.com/ScriptReference/ScriptableObject.CreateInstance.html> would not work any more.

	
	/********
	Static Wedding
	********/
	
	public static void beginNewCurrentWedding(){
		
		if(_currentWedding != null){
			Debug.Log("There is already a Wedding happening, and we are creating a new one.");
		}
		
		_itsTimeForANewCurrentWedding = true;
	}

	public static JwWedding currentWedding{
		get{
			
			// The flag is cleared here, so one begin call yields exactly one new wedding.
			if(_itsTimeForANewCurrentWedding || _currentWedding == null){
				_currentWedding = new JwWedding(JwPlayerVariables.levelCurrentlyPlayed);
				_itsTimeForANewCurrentWedding = false;
			}
			
			return _currentWedding;
		}
	}
	

	/********
	Instance Wedding
	********/

	JwWedding(int level){
		// The int Random.Range excludes its upper bound, giving 5 to 15, so the budget is 5000 to
		// 15000 in steps of 1000.
		_budget = Random.Range(5, 16) * 1000;
		
		_brideData = new JwRandomizedPersonData();
		_groomData  = new JwRandomizedPersonData();
	}
	
	public int budget{
		get{return _budget;}
		set{_budget = value;}
	}
	
	public JwRandomizedPersonData brideData{
		get{return _brideData;}
	}
	
	public JwRandomizedPersonData groomData{
		get{return _groomData;}
	}
	
	public JwLocation location{
		get{
			if(_location == null){
				return JwLocation.none;
			}else{
				return _location;
			}
		}
		set{
			_location = value;
			if(_location == null){
				Debug.LogError("JwWedding:   I was given a location to set, but it was was NULL.");
			}
		}
	}
	
	public JwCook cook{
		get{
			if(_cook == null){
				return JwCook.none;
			}else{
				return _cook;
			}
		}
		set{
			_cook = value;
			if(_cook == null){
				Debug.LogError("JwWedding:   I was given a cook to set, but it was was NULL.");
			}
		}
	}
	
	
	public int remainingBudget{
		get{
			int locationPrice = 0;
			
			if(location != null){
				locationPrice = location.price;
			}
			
			return _budget - _brideData.dress.price - locationPrice - _cook.price;
		}
	}
	
	public string budgetText(){
		
		// Example: budget 12000, dress 3000, location 2000 and cook 1000 give "6000$ / 12000$".
		// Overspending shows a negative first figure.
		return remainingBudget + "$ / " + _budget + "$";
		
	}
}
