/*
 * Holds one reward entry's data: an index, a head flag, and an EffectInfo object created empty
 * with the component.
 */
using System;
using haxe.lang;

[System.SerializableAttribute]
public class GateRewardItem : UnityEngine.MonoBehaviour{
	public int Index;
	public bool isHead;
	public haxe.lang.DynamicObject EffectInfo;
	public GateRewardItem()
	{
	    this.EffectInfo = new haxe.lang.DynamicObject();
	}
	
	public virtual void  Main()
	{
	}
}
