/*
 * Posts a click from the gem refine panel, using the EventThingsName set in the inspector.
 */
using UnityEngine;

[System.Serializable]
public class GemWash_Click_Event : MonoBehaviour {
	
	public string EventThingsName;
	
	public virtual void on_release ()  
	{
		haxe.lang.DynamicObject message = new haxe.lang.DynamicObject ();
		
		Reflect.setField (message, "EventType", "click");
		Reflect.setField (message, "EventNode", "GemSuccinct");
		Reflect.setField (message, "EventFrom", "UIGemSuccinct");
		Reflect.setField (message, "EventThingsName", this.EventThingsName);
		Reflect.setField (message, "EventParam", null);
		
		// "ExplainShow" and "ExplainHide" go to the "GemWashExplain" channel that
		// GemWash_Eplain_Show_Hide observes. Any other name goes to "main_on_event".
		if (this.EventThingsName == "ExplainShow" || this.EventThingsName == "ExplainHide") 
			NotificationCenter.DefaultCenter ().PostNotification (this, "GemWashExplain", message);
		else
			NotificationCenter.DefaultCenter ().PostNotification (this, "main_on_event", message);
	}
}
