/*
 * Moves a heart GUITexture from a character's head to an object tagged as the hearts' target. Once
 * isBeingUsed is set, each frame recomputes the start from the head joint's screen position and
 * interpolates toward the target by time since startTime at half per second, so the flight takes
 * two seconds. On arrival it plays a sound, hides itself and counts one heart up on the tagged
 * counter.
 */
using UnityEngine;

public class JwFlyingHeart : MonoBehaviour {
	public bool isBeingUsed;
	
	private GameObject _personToHoverOver;
	private GameObject _jointToHoverOver;
	private GameObject _target;
	
	private bool _isDone;
	private string _tagOfPerson = "Bride";
	private float _speed = 0.5f;
	
	public float startTime = 1.0f;
	
	public string tagOfPerson {
		get { return _tagOfPerson; }
		set {
			_tagOfPerson = value;
			// calculateStartPosition needs the joint found here, so this setter must run before
			// Update with isBeingUsed.
			_personToHoverOver = GameObject.FindGameObjectWithTag(tagOfPerson);
			_jointToHoverOver = GameObject.Find(_personToHoverOver.name + "/metarig/hips/spine/chest/neck/head");
		}
	}
	
	// Use this for initialization
	void Start () {
		_target = GameObject.FindGameObjectWithTag("TargetOfHearts");
		GetComponent<GUITexture>().enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(!isBeingUsed) return;

		if(Time.timeSinceLevelLoad >= (startTime) && !_isDone) {
			GetComponent<GUITexture>().enabled = true;
		}
		
		Vector3 startPosition = calculateStartPosition();
		Vector3 targetPosition = _target.transform.position;
		
		float timeInFlight = Mathf.Max(0.0f, (Time.timeSinceLevelLoad - startTime));
		float progress = Mathf.Min(timeInFlight * _speed, 1.0f);
		
		Vector3 newPosition = startPosition + progress*(targetPosition - startPosition);
		
		transform.position = newPosition;
		// _isDone makes hasArrived run a single time even though the heart keeps sitting at the
		// target.
		if(transform.position == _target.transform.position && !_isDone) {
			hasArrived();
		}
	}
	
	protected void hasArrived() {
		GetComponent<AudioSource>().Play();
		_isDone = true;
		GetComponent<GUITexture>().enabled = false;
		GameObject.FindGameObjectWithTag("HeartCounter").GetComponent<JwUiWriteCurrentHearts>().CountOneUp();
	}
	
	protected Vector3 calculateStartPosition() {
		Vector3 characterPosition = Camera.main.WorldToScreenPoint(_jointToHoverOver.transform.position);
		Vector3 newLocalPosition = transform.localPosition;
		// Screen pixels become 0 to 1 fractions; z keeps the current local value.
		newLocalPosition.x = (characterPosition.x/Screen.width);
		newLocalPosition.y = (characterPosition.y/Screen.height);
		return newLocalPosition;
	}
}
