/*
 * Button on a modal prompt. Waking sets the click layer to 4. Release sets it to 1, posts a Money
 * event for PersonQualityLvUp only when ButtonType is 1, and destroys the parent prompt object in
 * every case.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using haxe.lang;

[Serializable]
public class SystemPromt_Button : MonoBehaviour
{
	public int ButtonType;

	public virtual void Awake()
	{
		ClickLayer.NowClickLayer = 4;
	}

	public virtual void on_release()
	{
		ClickLayer.NowClickLayer = 1;
		if(ButtonType == 1)
		{
			DynamicObject _eventParam_0 = new DynamicObject();
			Reflect.setField(_eventParam_0, "EventType", "click");
			Reflect.setField(_eventParam_0, "EventNode", "PersonQualityLvUp");
			Reflect.setField(_eventParam_0, "EventFrom", "UISystemPromt");
			Reflect.setField(_eventParam_0, "EventThingsName", "Money");
			Reflect.setField(_eventParam_0, "EventParam", null);
			NotificationCenter.DefaultCenter().PostNotification(this as MonoBehaviour, "main_on_event", _eventParam_0);
		}
		GameObject.Destroy(this.transform.parent.gameObject);
	}

	public virtual void Main()
	{
	}
}
