using UnityEngine;
using UnityEngine.Events;

[System.Serializable]
public class MyIntEvent : UnityEvent <int> { }


/// <summary>
/// Invokes a serialized event, then adds a listener in code and invokes the int event with 30.
/// </summary>
public class JwPublicDelegateTest : MonoBehaviour 
{
	public UnityEvent BlaEvent;
	public MyIntEvent EventWithArgument;
	// Use this for initialization
	void Start () 
	{
		BlaEvent.Invoke();
		// Needs a JwTestWithAFunction on the same GameObject, otherwise this line throws.
		EventWithArgument.AddListener(gameObject.GetComponent<JwTestWithAFunction>().testFunction_withArgument);
		EventWithArgument.Invoke(30);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
