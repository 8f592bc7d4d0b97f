/*
 * Sends a help request for one member when clicked. The member list fills in PlayerId through
 * set_player_id, and a visible button posts a "Help" event whose MemberId is that id.
 */
using System;
using Boo.Lang.Runtime;

[Serializable]
public class Tong_Dojo_Give_Help_Btn_Clicked : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Stays 0 until set_player_id is called.
    /// </summary>
    private int PlayerId;
    public virtual void on_button_click()
    {
        // A button with its renderer turned off ignores clicks.
        if (((UnityEngine.Component)this.transform).renderer.enabled)
        {
            haxe.lang.DynamicObject _data = new haxe.lang.DynamicObject();
            haxe.lang.DynamicObject _params = new haxe.lang.DynamicObject();
            Reflect.setField(_params, "MemberId", PlayerId);
            Reflect.setField(_data, "EventType", "click");
            Reflect.setField(_data, "EventNode", "TongPanel");
            Reflect.setField(_data, "EventFrom", "UIDoJo");
            Reflect.setField(_data, "EventThingsName", "Help");
            Reflect.setField(_data, "EventParam", _params);
            NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _data);
        }
    }
    public virtual void set_player_id(int player_id) => this.PlayerId = player_id;
}
