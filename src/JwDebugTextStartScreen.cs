/*
 * Adds no members of its own; all behaviour comes from JwDebugElement.
 */
using UnityEngine;

public class JwDebugTextStartScreen : JwDebugElement {



}
