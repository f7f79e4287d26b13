/*
 * Drop container that passes each dropped object to its onDropped callback.
 */
using UnityEngine;
using System;

public class ArmoryDropTarget : UIDragDropContainer
{

    public Action<GameObject> onDropped;

    void OnDestroy()
    {
        onDropped = null;
    }
	
}
