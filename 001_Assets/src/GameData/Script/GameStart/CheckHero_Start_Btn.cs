/*
 * On release, posts a StartPoint click event from UIPointHero on the PointHero node, with a null
 * EventParam, through main_on_event.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using UnityEngine;

[Serializable()]
public class CheckHero_Start_Btn : MonoBehaviour
{
		private haxe.lang.DynamicObject ev;
		
		public virtual void  on_release ()
		{
		ev = new haxe.lang.DynamicObject();
		Reflect.setField(ev, "EventThingsName", "StartPoint");
		Reflect.setField(ev, "EventNode", "PointHero");
		Reflect.setField(ev, "EventType", "click");
		Reflect.setField(ev, "EventFrom", "UIPointHero");
		Reflect.setField(ev, "EventParam", null);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", ev);
	}
		
}
