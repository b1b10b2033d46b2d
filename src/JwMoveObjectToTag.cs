/*
 * On Start, parents this object under the object found with tagName and snaps it to that parent's
 * position and rotation. If no object has the tag, it stays put.
 */
using UnityEngine;

public class JwMoveObjectToTag : MonoBehaviour 
{

	public string tagName;
	
	private void Start()
	{
		placeObject();
	}
	
	public void placeObject()
	{
		GameObject goal = GameObject.FindGameObjectWithTag(tagName);
		if (goal != null)
		{
			this.transform.SetParent(goal.transform);
			this.gameObject.transform.localRotation = Quaternion.identity;
			this.gameObject.transform.localPosition = Vector3.zero;
		}
		
		
	}

}
