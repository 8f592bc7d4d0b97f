/*
 * Turns a chat link string of the form "type,index" into a Chat_Link_Clicked click event. A
 * player-info link opens a click menu placed at the link, and every other type goes straight to
 * main_on_event.
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;
using Boo.Lang.Runtime;
using haxe.lang;

[Serializable()]
public class Chat_Link : MonoBehaviour
{
    string LinkValue;
    string PlayerInfoType = "1";
    string NodeName = "Chat_Page";
	/// <summary>
	/// Must be called before on_release, because on_release splits LinkValue.
	/// </summary>
	public  virtual 	void 	set_link (string _v) {
        LinkValue = _v;
    }

    public  virtual 	void 	on_release () {
        string[] delimiterChars = {","};
        // Empty entries are dropped, so "1,,7" still yields two values. Fewer than two values, or
        // a non-numeric value, makes the parse lines below throw.
        string[] Values = LinkValue.Split(delimiterChars,System.StringSplitOptions.RemoveEmptyEntries);
        DynamicObject params_info = new DynamicObject();
        DynamicObject info = new DynamicObject();
        Reflect.setField(info, "EventType", "click");
        Reflect.setField(info, "EventNode", NodeName);
        Reflect.setField(info, "EventFrom", "UI" + NodeName);
        Reflect.setField(info, "EventThingsName", "Chat_Link_Clicked");
        Reflect.setField(params_info, "Index", int.Parse(Values[1]));
        Reflect.setField(params_info, "LinkType", int.Parse(Values[0]));
        Reflect.setField(info, "EventParam", params_info);
        // Compares the raw text, not the parsed number. "1,7" opens the menu with LinkType 1 and
        // Index 7, while "01,7" parses to the same LinkType but is posted directly.
        if (Values[0] == PlayerInfoType) {
            click_menu_show(info);
        } else {
            NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", info);
        }
    }

    public virtual void click_menu_show(DynamicObject _data)
    {
        // Places the menu one unit farther along z than the link, at the same x and y.
        Reflect.setField(_data, "Position", new Vector3(transform.position.x, transform.position.y, transform.position.z + 1));
        NotificationCenter.DefaultCenter().PostNotification(this, "chat_click_menu_show", _data);
    }
}
