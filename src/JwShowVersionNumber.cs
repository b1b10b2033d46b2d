using UnityEngine;

/// <summary>
/// Start is empty, so this component has no effect at runtime.
/// </summary>
public class JwShowVersionNumber : MonoBehaviour
{
	// Use this for initialization
	void Start () {
	}
}
