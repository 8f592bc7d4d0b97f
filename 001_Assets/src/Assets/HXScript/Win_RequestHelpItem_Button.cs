/*
 * On release, posts a Save click event on send_Click_Event for the Grip node from UIGrip. The
 * event carries the row's playerId and a fixed TabIndex of 1.
 */
using System;
using haxe.lang;
using Boo.Lang.Runtime;

[Serializable]
public class RequestHelpItem_Button : UnityEngine.MonoBehaviour
{
	public virtual void  on_release (){
		int TabIndex = 1;
		// The button must be a direct child of the row holding RequestHelpItem, or the cast yields
		// null and reading playerId throws.
		RequestHelpItem requestHelpItem = ((RequestHelpItem)this.gameObject.transform.parent.GetComponent("RequestHelpItem"));
		DynamicObject ParamData = new DynamicObject();
		Reflect.setField(ParamData, "playerId", requestHelpItem.playerId);
		Reflect.setField(ParamData, "TabIndex", TabIndex);
		DynamicObject data = new DynamicObject();
		Reflect.setField(data, "EventType", "click");
		Reflect.setField(data, "EventNode", "Grip");
		Reflect.setField(data, "EventFrom", "UIGrip");
		Reflect.setField(data, "EventParam", ParamData);
		Reflect.setField(data, "EventThingsName", "Save");
		NotificationCenter.DefaultCenter().PostNotification(this, "send_Click_Event", data);
	}
	
	public virtual void  Main (){}
}
