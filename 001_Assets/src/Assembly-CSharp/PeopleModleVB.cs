/*
 * Holds the point id set by MainScenceCore.add_people_to_scence. When on_release is called, it
 * posts a "main_on_event" click message with EventThingsName "people" and that id as EventParam,
 * the same message shape MainScenceCore uses for its replies.
 */
using System;
using UnityEngine;
using haxe.lang;
using Boo.Lang;
[Serializable]
public class PeopleModleVB : MonoBehaviour
{
	public string ParamsBack;
	public PeopleModleVB() {}

	public void on_release()    
        {
                haxe.lang.DynamicObject L_haxeObject = new DynamicObject();
                global::Reflect.setField(L_haxeObject, "EventNode", "MainTaskScence");
                global::Reflect.setField(L_haxeObject, "EventType", "click");
                global::Reflect.setField(L_haxeObject, "EventFrom", "UIDuplicate");
                global::Reflect.setField(L_haxeObject, "EventThingsName", "people");
                global::Reflect.setField(L_haxeObject, "EventParam", this.ParamsBack);
                NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", L_haxeObject);
    }
}
