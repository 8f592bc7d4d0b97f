/*
 * Stores a servant's DynamicObject in one public field; it has no behaviour.
 */
using System;
using haxe.lang;
using Boo.Lang.Runtime;

[Serializable]
public class MyServant : UnityEngine.MonoBehaviour
{
	public DynamicObject myServantObj;
	
	public virtual void  Main (){}
}
