/*
 * Posts the window's Hide click through main_on_event when released.
 */
using System;
using haxe.lang;
using UnityEngine;

[Serializable]
public class GameLevelsReward_Button_CloseWin : MonoBehaviour
{
	public virtual void on_release()
	{
		DynamicObject _actEv = new DynamicObject();
		Reflect.setField(_actEv, "EventType", "click");
		Reflect.setField(_actEv, "EventNode", "GameLevels");
		Reflect.setField(_actEv, "EventFrom", "UIGameLevelsReward");
		Reflect.setField(_actEv, "EventThingsName", "Hide");
		Reflect.setField(_actEv, "EventParam", null);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _actEv);
	}
}
