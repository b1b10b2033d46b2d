/*
 * Animates a UI heart from a character's head on screen to a target UI object. On arrival it plays
 * a sound, hides itself and raises the static ChangeHeartDisplayEvent with +1 for counters to add.
 * Start fixes the person as the object tagged Bride and finds the target. Nothing moves until
 * isBeingUsed is set, and the flight begins startTime seconds after level load.
 */
using UnityEngine;
using UnityEngine.UI;

public class JwUiFlyingHeart : MonoBehaviour {
	
	public bool isBeingUsed;
	public float startTime = 1.0f;
	
	private float _speed = 0.5f;
	private bool _isDone = false;
	private GameObject _target;
	private string _tagOfPerson;
	private GameObject _personToHoverOver;
	private GameObject _jointToHoverOver;

	public delegate void ChangeHeartDisplayEventHandler(int deltaHearts);
	
	// this is an event we can subscribe to
	public static event ChangeHeartDisplayEventHandler ChangeHeartDisplayEvent;
	
	public string tagOfPerson {
		get { return _tagOfPerson; }
		set { 
			_tagOfPerson = value;
			_personToHoverOver = GameObject.FindGameObjectWithTag(tagOfPerson);
			_jointToHoverOver = GameObject.Find(_personToHoverOver.name + "/metarig/hips/spine/chest/neck/head");
			}
	}
	
	// Use this for initialization
	void Start () {
		tagOfPerson = "Bride";
		_target = GameObject.FindGameObjectWithTag("TargetOfUiHearts");
		gameObject.GetComponent<CanvasGroup>().alpha = 0.0f;
	}
	
	// Update is called once per frame
	void Update () {
		if (!isBeingUsed) {
		
			return;
			}
		
		if (Time.timeSinceLevelLoad >= startTime && !_isDone) {
			gameObject.GetComponent<CanvasGroup>().alpha = 1.0f;
			}

		Vector3 startPosition = Camera.main.WorldToScreenPoint(_jointToHoverOver.transform.position);
		Vector3 targetPosition = _target.transform.position;
		
		float timeInFlight = Mathf.Max(0.0f,(Time.timeSinceLevelLoad - startTime));
		// progress grows by _speed per second and caps at 1, e.g. with 0.5 the flight takes 2 s
		// after startTime; the start point follows the head each frame.
		float progress = Mathf.Min(timeInFlight * _speed,1.0f);
		Vector3 newPosition = startPosition + progress * (targetPosition - startPosition);	  
	
		transform.position = newPosition;
		
		if ( transform.position == _target.transform.position && !_isDone) {
			hasArrived();
			}
	}

	protected void hasArrived() {
		GetComponent<AudioSource>().Play();
		_isDone = true;
		gameObject.GetComponent<CanvasGroup>().alpha = 0.0f;

		if (ChangeHeartDisplayEvent != null)
		{
			ChangeHeartDisplayEvent(1);
		}
		
	}

}
