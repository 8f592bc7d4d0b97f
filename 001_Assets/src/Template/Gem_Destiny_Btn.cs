/*
 * On release, posts a "Show" click with node "TianMing" and source "UITianMing" to
 * "main_on_event", carrying no parameter.
 */
using UnityEngine;

[System.Serializable]
public class Gem_Destiny_Btn : MonoBehaviour {
	
	public Transform timing_T;
	
	public virtual void on_release () 
	{
		haxe.lang.DynamicObject message = new haxe.lang.DynamicObject();
		Reflect.setField(message, "EventType", "click");
		Reflect.setField(message, "EventNode", "TianMing");
		Reflect.setField(message, "EventFrom", "UITianMing");
		Reflect.setField(message, "EventThingsName", "Show");
		Reflect.setField(message, "EventParam", null);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", message);	
		
	}
}
