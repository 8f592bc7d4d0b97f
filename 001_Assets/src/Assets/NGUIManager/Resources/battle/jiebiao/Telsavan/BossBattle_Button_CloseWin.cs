/*
 * On release, posts a BossBattle click event named "Hide" with a null parameter to main_on_event,
 * the same channel the other BossBattle buttons use.
 */
using UnityEngine;

[System.Serializable]
public class BossBattle_Button_CloseWin : MonoBehaviour {
	
	public virtual void on_release ()
	{
		haxe.lang.DynamicObject ev = new haxe.lang.DynamicObject();
		Reflect.setField(ev, "EventType", "click");
		Reflect.setField(ev, "EventNode", "BossBattle");
		Reflect.setField(ev, "EventFrom", "UIBossBattle");
		Reflect.setField(ev, "EventThingsName", "Hide");
		Reflect.setField(ev, "EventParam", null);
		NotificationCenter.DefaultCenter().PostNotification (this, "main_on_event", ev);
	}
}
