/*
 * A map level icon that adds nothing to the base icon.
 */
using UnityEngine;

public class JwMapLevelIconForLocationMap : JwMapLevelIcon {
	
}
