/*
 * Toggles the only-chat option. The Tick sprite and SHUserInfo.IsOnlyChat are kept equal, and each
 * toggle posts a ShowChatOnly click event carrying the new value.
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;
using haxe.lang;

[Serializable()]
public class Chat_Page_OnlyChat_Click : MonoBehaviour
{
    public GameObject Tick;
	public  virtual 	void 	Awake () {
        Tick.renderer.enabled = SHUserInfo.IsOnlyChat;
	}

	public  virtual 	void 	on_release () {
        DynamicObject info = new DynamicObject();
        Reflect.setField(info, "EventType", "click");
        Reflect.setField(info, "EventNode", "Chat_Page");
        Reflect.setField(info, "EventFrom", "UIChat_Page");
        Reflect.setField(info, "EventThingsName", "ShowChatOnly");
        // The current tick visibility, not IsOnlyChat, decides the new value. Example: a visible
        // tick turns both to false, and false is posted.
        if (Tick.renderer.enabled == true)
            Tick.renderer.enabled = SHUserInfo.IsOnlyChat = false;
        else
            Tick.renderer.enabled = SHUserInfo.IsOnlyChat = true;
        Reflect.setField(info, "EventParam", SHUserInfo.IsOnlyChat);
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", info);
    }
}
