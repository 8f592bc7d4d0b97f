/*
 * Asks for the chat page to close by posting a Hide click event for Chat_Page with no parameter
 * through main_on_event. A Hide message reaching Chat_Page_On_Message_Come starts its close
 * coroutine.
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;
using haxe.lang;

[Serializable()]
public class Chat_Page_Close_Send_Msg : MonoBehaviour
{
	public  virtual 	void 	on_release () {
        DynamicObject info = new DynamicObject();
        Reflect.setField(info, "EventType", "click");
        Reflect.setField(info, "EventNode", "Chat_Page");
        Reflect.setField(info, "EventFrom", "UIChat_Page");
        Reflect.setField(info, "EventThingsName", "Hide");
        Reflect.setField(info, "EventParam", null);
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", info);
    }
}
