/*
 * Three methods that only log: one without arguments, one logging an int argument, and one that
 * also returns a fixed int.
 */
using UnityEngine;

public class JwTestWithAFunction : MonoBehaviour {

	public void testFunction_noArgumentOrReturn(){
		Debug.Log ("testFunction, no Argument or Return.");
	}

	public void testFunction_withArgument(int integerInput){
		Debug.Log ("testFunction with argument. The input is:" + integerInput);
	}

	public int testFunction_withReturn(){
		Debug.Log ("testFunction with return-value.");
		return 27;
	}
}
