/*
 * Exposes one static debugMode switch shared by the whole program, on by default.
 */
using UnityEngine;

public class JwDebugElement : MonoBehaviour {

    public static bool debugMode = true;
}
