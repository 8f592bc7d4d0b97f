/*
 * Holds the player id that a child GraspingServantItem_Button reads from its parent.
 */
using UnityEngine;
using System;
using haxe.lang;

[Serializable]
public class GraspingServantItem:MonoBehaviour
{
	public int playerId;
    
    public virtual void  Main()
    {
    }
}
