/*
 * On release, posts a click event to main_on_event with EventNode Ranking, EventThingsName Hide
 * and a null parameter.
 */
using System;
using UnityEngine;
using haxe.lang;

[Serializable]
public class Ranking_Hide : MonoBehaviour
{
	public virtual void on_release()
	{
		DynamicObject _eventParam_0 = new DynamicObject();
		Reflect.setField(_eventParam_0, "EventType", "click");
		Reflect.setField(_eventParam_0, "EventNode", "Ranking");
		Reflect.setField(_eventParam_0, "EventFrom", "UIRankingHide");
		Reflect.setField(_eventParam_0, "EventThingsName", "Hide");
		Reflect.setField(_eventParam_0, "EventParam", null);
		NotificationCenter.DefaultCenter().PostNotification(this as MonoBehaviour, "main_on_event", _eventParam_0);
	}

	public virtual void Main()
	{
	}
}
