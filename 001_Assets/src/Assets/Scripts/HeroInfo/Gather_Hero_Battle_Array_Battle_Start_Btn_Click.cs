/*
 * On release, asks the main event handler to start the fight by posting a main_on_event click
 * message from UIGatherHeroBattleArray with node GatherHero, thing Fight and no parameter.
 */
using System;
using Boo.Lang.Runtime;

[System.Serializable]
public class Gather_Hero_Battle_Array_Battle_Start_Btn_Click : UnityEngine.MonoBehaviour {
	/// <summary>
	/// Set once in the constructor and sent as EventNode.
	/// </summary>
	private string MsgType;
	public Gather_Hero_Battle_Array_Battle_Start_Btn_Click()
	{
		MsgType = "GatherHero";
	}
	public virtual void on_release()
	{
                        haxe.lang.DynamicObject insertMsgInfo519 = new haxe.lang.DynamicObject();
		Reflect.setField(insertMsgInfo519, "EventType","click");
		Reflect.setField(insertMsgInfo519, "EventNode",MsgType);
		Reflect.setField(insertMsgInfo519, "EventFrom","UIGatherHeroBattleArray");
		Reflect.setField(insertMsgInfo519, "EventThingsName","Fight");
		Reflect.setField(insertMsgInfo519, "EventParam",null);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", insertMsgInfo519);
	}
	public virtual void Main() {
	}
}
