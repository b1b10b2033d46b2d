/*
 * Flies this camera from the overview camera's pose to the ceremony camera's pose over
 * durationOfFlight seconds, blending position, rotation and field of view. setCourse must run
 * first: it finds both tagged cameras, hides them, and only when both exist does Update start
 * animating.
 */
using UnityEngine;

public class JwCameraFlight : MonoBehaviour 
{
	private GameObject overviewCam;
	private GameObject ceremonyCam;
	public float durationOfFlight = 3.0f;//without this: camera flies fast - very far away
	private bool hasCourse = false;

	
	public void setCourse()//only call from MasterOfCeremonie_Logic
	{
		Debug.Log(this.name + ".setCourse() was called.");
		
		overviewCam = GameObject.FindGameObjectWithTag("LocationCam_Overview");
		ceremonyCam = GameObject.FindGameObjectWithTag("LocationCam_Ceremony");
		
		if (overviewCam != null && ceremonyCam != null)
		{
			Debug.Log(this.name + ".setCourse(): Both LocationCam_Overview and LocationCam_Ceremony found.");
			hasCourse = true;
			overviewCam.gameObject.SetActive(false);
			ceremonyCam.gameObject.SetActive(false);
		}
	}
	
	private void Update ()
	{
		if (!hasCourse)
		{
			return;
		}
		
		// t counts from level load, not from the setCourse call, and each Lerp clamps it to 0..1.
		// With 3 s the camera is halfway at 1.5 s and stays on the ceremony pose after 3 s.
		float t = Time.timeSinceLevelLoad / durationOfFlight;
		
		this.gameObject.transform.position = Vector3.Lerp(overviewCam.transform.position, ceremonyCam.transform.position, t);
		this.gameObject.transform.rotation = Quaternion.Lerp(overviewCam.transform.rotation, ceremonyCam.transform.rotation, t);
		this.GetComponent<Camera>().fieldOfView = Mathf.Lerp(overviewCam.GetComponent<Camera>().fieldOfView, ceremonyCam.GetComponent<Camera>().fieldOfView, t);
	}

}
