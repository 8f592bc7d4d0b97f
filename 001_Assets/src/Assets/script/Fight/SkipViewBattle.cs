/*
 * On release, hides this button's own game object. It then posts a "main_on_event" notification
 * carrying an "animation" event from node "UIFighter" named "ViewResult". The event fields are set
 * by name on a dynamic object.
 */
using UnityEngine;

[System.Serializable]
public class SkipViewBattle : MonoBehaviour {
	
	public virtual void on_release (){
		
		transform.gameObject.active = false;
		
		haxe.lang.DynamicObject eveArg = new haxe.lang.DynamicObject();
		Reflect.setField(eveArg, "EventNode", "UIFighter");
		Reflect.setField(eveArg, "EventType", "animation");
		Reflect.setField(eveArg, "EventFrom", "UIFighter");
		Reflect.setField(eveArg, "EventThingsName", "ViewResult");
		Reflect.setField(eveArg, "EventParam", null);  //一定要传值为 null
		
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", eveArg);
	}
}
