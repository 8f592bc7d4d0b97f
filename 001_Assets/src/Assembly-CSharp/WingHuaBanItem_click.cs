/*
 * Forwards a wing item's release as a refreshWingInfo message with Wing_Id to the ancestor four
 * levels up, and can post a notice message.
 */
using System;
using UnityEngine;

[Serializable]
public class WingHuaBanItem_click : MonoBehaviour
{
	public string Wing_Id;

	public WingHuaBanItem_click()
	{
	}

	/// <summary>
	/// With Unity's default options, SendMessage reports an error if no component on that ancestor
	/// has refreshWingInfo.
	/// </summary>
	public virtual void on_release()
	{
		((Transform)transform.parent.parent.parent.parent).gameObject.SendMessage("refreshWingInfo", Wing_Id);
	}

	public virtual void showNoticeMsg(string _str)
	{
		// Posted on on_event_out rather than main_on_event, with _str as the parameter.
		global::haxe.lang.DynamicObject obj = new global::haxe.lang.DynamicObject();
		Reflect.setField(obj, "EventType", "click");
		Reflect.setField(obj, "EventNode", "Notice_Send");
		Reflect.setField(obj, "EventFrom", "HxNoticeCommon");
		Reflect.setField(obj, "EventThingsName", "Msg");
		Reflect.setField(obj, "EventParam", _str);
		NotificationCenter.DefaultCenter().PostNotification(this, "on_event_out", obj);
	}

	public virtual void Main()
	{
	}
}
