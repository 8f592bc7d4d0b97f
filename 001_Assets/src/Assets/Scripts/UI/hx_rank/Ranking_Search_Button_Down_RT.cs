/*
 * On release, sends a Ranking Search click event carrying the text typed into the keyboard input
 * on Ranking_search_name. If the input is empty, it posts a system tip text instead.
 */
using System;
using UnityEngine;
using haxe.lang;

[Serializable]
public class Ranking_Search_Button_Down_RT : MonoBehaviour
{
	Common_Show_KeyBoard Common_Show_KeyBoard_p;

	public virtual void Awake()
	{
		// Looked up once in Awake, so Ranking_search_name must already exist when this button
		// wakes.
		Common_Show_KeyBoard_p = (Common_Show_KeyBoard)GameObject.Find("Ranking_search_name").GetComponent("Common_Show_KeyBoard");
	}

	public virtual void on_release()
	{
		if(!System.String.IsNullOrEmpty(Common_Show_KeyBoard_p.InputString))
		{
			DynamicObject _eventParam_0 = new DynamicObject();
			Reflect.setField(_eventParam_0, "EventType", "click");
			Reflect.setField(_eventParam_0, "EventNode", "Ranking");
			Reflect.setField(_eventParam_0, "EventFrom", "UIRankingSearch");
			Reflect.setField(_eventParam_0, "EventThingsName", "Search");
			Reflect.setField(_eventParam_0, "EventParam", Common_Show_KeyBoard_p.InputString);
			NotificationCenter.DefaultCenter().PostNotification(this as MonoBehaviour, "main_on_event", _eventParam_0);
		}
		else
			NotificationCenter.DefaultCenter().PostNotification(this, "system_tip_show_text", "<s:0.042><c:ffff00>请输入玩家名称");
	}

	public virtual void Main()
	{
	}
}
