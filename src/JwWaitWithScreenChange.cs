/*
 * A MonoBehaviour whose Start and Update have empty bodies.
 */
using UnityEngine;

public class JwWaitWithScreenChange : MonoBehaviour {


	
	private void Start () {
		
	}
	

	
	private void Update () {
	
	}



}
