/*
 * Stores the playerId of one request-help row; RequestHelpItem_Button reads it.
 */
using System;
using haxe.lang;
using Boo.Lang.Runtime;

[Serializable]
public class RequestHelpItem : UnityEngine.MonoBehaviour
{
	public int playerId;
	
	public virtual void  Main (){}
}
