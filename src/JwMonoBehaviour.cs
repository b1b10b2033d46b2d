/*
 * Base component with a readiness flag that subclasses set; needs() only logs an error for a
 * dependency that is not ready, without throwing or waiting.
 */
using System;
using UnityEngine;

public class JwMonoBehaviour : MonoBehaviour
{
	protected bool _readyForUse = false;
	public bool readyForUse
	{
		get{ return _readyForUse;}
	}
	protected void needs(JwMonoBehaviour readyForUseObject)
	{
		if (!readyForUseObject.readyForUse)
		{
			Debug.LogError (name + ": The Object " + readyForUseObject.name + " is being used but is not yet readyForUse!");
		}
	}
	
	void Start ()
	{
	
	}

	void Update ()
	{
	
	}
}
