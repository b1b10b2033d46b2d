/*
 * A serializable record of the level in which a video opportunity becomes available on the map.
 */
using System;
using UnityEngine;

[Serializable]
[ExecuteInEditMode]
public class Jw_VideoOpportunityOnMap
{
    [SerializeField]
    private int _aviableInLevel;

    public virtual int aviableInLevel
    {
        get { return _aviableInLevel; }
    }
}
