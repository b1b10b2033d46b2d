using UnityEngine;

/// <summary>
/// Holds no logic; the popup works through its scene setup.
/// </summary>
public class JwSomethingFailedPopup : MonoBehaviour {
    
    // Use this for initialization
    void Start () {     
    }
    
    // Update is called once per frame
    void Update () {
    
    }    
}
