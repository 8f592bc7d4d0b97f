/*
 * Holds the id of a gate, which GameLevels_ClickGate sends as EventParam.
 */
using System;
using haxe.lang;

[System.SerializableAttribute]
public class GameLevels_Gate : UnityEngine.MonoBehaviour{
	public string GateId;
	public virtual void  Main()
	{
	}
	
	public GameLevels_Gate()
	{
	}
}
