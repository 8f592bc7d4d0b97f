/*
 * On release, posts a click message named "Succinct" from the gem panel to the notification center
 * on the "main_on_event" channel.
 */
using UnityEngine;

[System.Serializable]
public class Create_GemWash_Button : MonoBehaviour {
	
	public Transform m_gemWash;
	
	public virtual void on_release ()  
	{
		haxe.lang.DynamicObject message = new haxe.lang.DynamicObject ();
		
		Reflect.setField (message, "EventType", "click");
		Reflect.setField (message, "EventNode", "GemPanel");
		Reflect.setField (message, "EventFrom", "UIGemPanel");
		Reflect.setField (message, "EventThingsName", "Succinct");
		// EventParam is still written, as null, so the message has the same five fields as the
		// other panel buttons.
		Reflect.setField (message, "EventParam", null);
		
		NotificationCenter.DefaultCenter ().PostNotification (this, "main_on_event", message);
	}
}
