/*
 * Maps a button's ButtonName to an action for the DanSoul window. The four view buttons post a
 * "View" click message with a stat code, Close posts "Hide", and TipHide hides a panel without
 * posting. The mapping runs in two steps: ButtonName to an internal event name, then that name to
 * the message.
 */
using UnityEngine;
using haxe.lang;
using System;

[Serializable]
public class DanSoul_OnClick : MonoBehaviour {
	public DanSoul_OnClick(){
	}
	
	public string ButtonName;
	public virtual void  on_release (){
		DynamicObject _s = new DynamicObject();
		Reflect.setField(_s, "EventType", "click");
		Reflect.setField(_s, "EventNode", "DanSoul");
		Reflect.setField(_s, "EventFrom", "UIDanSoul");
		{
			string _eventName = default(string);
			string _buttonName = this.ButtonName;
			if (((string) _buttonName ) == "AttackView") {
				_eventName = "AtkView";
			}
			else if (((string) _buttonName ) == "DefenceView") {
				_eventName = "DefView";
			}
			else if (((string) _buttonName ) == "QixueView") {
				_eventName = "QixueView";
			}
			else if (((string) _buttonName ) == "SpeedView") {
				_eventName = "SpdView";
			}
			else if (((string) _buttonName ) == "Close") {
				_eventName = "Hide";
			}
			else if (((string) _buttonName ) == "TipHide") {
				_eventName = "TipHide";
			}
			// The stat codes are AttackView 2, DefenceView 3, QixueView 1 and SpeedView 4. An
			// unknown ButtonName leaves the name null, matches no branch and posts nothing.
			string _s1 = _eventName;
			if (((string) _s1 ) == "AtkView") {
				Reflect.setField(_s, "EventParam", 2);
				Reflect.setField(_s, "EventThingsName", "View");
				NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _s);
			}
			else if (((string) _s1 ) == "DefView") {
				Reflect.setField(_s, "EventParam", 3);
				Reflect.setField(_s, "EventThingsName", "View");
				NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _s);
			}
			else if (((string) _s1 ) == "QixueView") {
				Reflect.setField(_s, "EventParam", 1);
				Reflect.setField(_s, "EventThingsName", "View");
				NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _s);
			}
			else if (((string) _s1 ) == "SpdView") {
				Reflect.setField(_s, "EventParam", 4);
				Reflect.setField(_s, "EventThingsName", "View");
				NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _s);
			}
			else if (((string) _s1 ) == "Hide") {
				Reflect.setField(_s, "EventThingsName", "Hide");
				Reflect.setField(_s, "EventParam", null);
				NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _s);
			}
			else if (((string) _s1 ) == "TipHide") {
				ClickLayer.NowClickLayer = 1;
				((Component)this).transform.parent.localPosition = new Vector3(-1000, -1000, -1000);
			}
		}
	}
	
	public virtual void  Main (){
	}
	
} // end DanSoul_OnClick
