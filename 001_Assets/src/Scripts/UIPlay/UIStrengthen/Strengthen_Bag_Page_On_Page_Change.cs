/*
 * Turns a page-change callback on the strengthen bag into a click event. It posts that event on
 * the shared notification center as main_on_event, with the page as its parameter.
 */
using System;
using UnityEngine;
using UnityScript.Lang;



[Serializable]
public class Strengthen_Bag_Page_On_Page_Change : MonoBehaviour
{


	public Strengthen_Bag_Page_On_Page_Change() {
	}

	public virtual void on_drag_over_page_change(string e) { 
            // The page arrives as text, so it is parsed to the integer sent as EventParam.
            int index = UnityBuiltins.parseInt(e);
            dynamic obj = new haxe.lang.DynamicObject();
            Reflect.setField(obj, "EventType", "click");
            Reflect.setField(obj, "EventNode", "Strengthen");
            Reflect.setField(obj, "EventFrom", "UIStrengthenFrameCenter");
            Reflect.setField(obj, "EventThingsName", "PagePlay");
            Reflect.setField(obj, "EventParam", index);
                NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", obj);
	}

	public virtual void Main() {
	}
}
