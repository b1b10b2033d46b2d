/*
 * Raises the static MiteniaTestEvent when sendTestEvent is called; the null check skips raising
 * when nothing is subscribed.
 */
using UnityEngine;

public class JwTestEventSendingLogic : MonoBehaviour {

	public delegate void MiteniaTestEventHandler ();
	public static event MiteniaTestEventHandler MiteniaTestEvent;

	void OnEnable ()
	{
	}

	void OnDisable ()
	{
	}

	public void sendTestEvent ()
	{
		Debug.Log("Versuche Event zu senden...");
		if (MiteniaTestEvent != null) {
			MiteniaTestEvent();
		}
	}
}
