/*
 * Handles a release on a failure page button. "Hide" moves ParentObject to local z 10000 and posts
 * nothing. Any other EventThingsName is posted as a main_on_event click from UIFailurePage.
 */
using System;
using haxe.lang;
using UnityEngine;

[Serializable]
public class FailurePage_Button_Click : MonoBehaviour {

	public string EventThingsName;

	public Transform ParentObject;

	public virtual void on_release() {
		DynamicObject EventData;
		// The comparison is exact and case-sensitive, so "hide" would be posted as an event
		// instead.
		if(EventThingsName == "Hide") {
			int hidden_z = 10000;
			Vector3 hidden_pos = ParentObject.localPosition;
			hidden_pos.z = hidden_z;
			ParentObject.localPosition = hidden_pos;
		} else {
			EventData = new DynamicObject();
			Reflect.setField(EventData, "EventType", "click");
			Reflect.setField(EventData, "EventNode", "FailurePage");
			Reflect.setField(EventData, "EventFrom", "UIFailurePage");
			Reflect.setField(EventData, "EventThingsName", EventThingsName);
			Reflect.setField(EventData, "EventParam", null);
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", EventData);
		}
	}

	public virtual void Main() {
	}
}
