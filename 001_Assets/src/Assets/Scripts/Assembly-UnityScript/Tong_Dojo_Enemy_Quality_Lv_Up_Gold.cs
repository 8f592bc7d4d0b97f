/*
 * Sends a gold-paid enemy level-up request, or a notice request in its place. On release, if the
 * static Tong_Dojo_Notice_Page flag is set, only an "EnemyLvUpNotice" event with a null parameter
 * is posted. Otherwise the same request method that the notification calls posts "EnemyLvUp" with
 * Type "Gold".
 */
using System;
using Boo.Lang.Runtime;

[Serializable]
public class Tong_Dojo_Enemy_Quality_Lv_Up_Gold : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Registers for a notification named after the request method, so a post of that name
    /// elsewhere sends the gold request without a click.
    /// </summary>
    public virtual void Awake() => NotificationCenter.DefaultCenter().AddObserver(this, "tong_dojo_enemy_quality_up_btn_select");
    public virtual void on_release()
    {
        // The flag starts true in Tong_Dojo_Notice_Page. Unlike the free button, there is no
        // renderer check here.
        if(Tong_Dojo_Notice_Page.TongDojoQualityUpNoticeShow)
        {
            haxe.lang.DynamicObject _data_notice = new haxe.lang.DynamicObject();
            Reflect.setField(_data_notice, "EventType", "click");
            Reflect.setField(_data_notice, "EventNode", "TongPanel");
            Reflect.setField(_data_notice, "EventFrom", "UIDoJo");
            Reflect.setField(_data_notice, "EventThingsName", "EnemyLvUpNotice");
            Reflect.setField(_data_notice, "EventParam", null);
            NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _data_notice);
        }
        else
            this.tong_dojo_enemy_quality_up_btn_select();
    }
    /// <summary>
    /// Takes no parameter, so it serves both the direct call from on_release and the notification
    /// registered in Awake.
    /// </summary>
    public virtual void tong_dojo_enemy_quality_up_btn_select()
    {
        haxe.lang.DynamicObject _data = new haxe.lang.DynamicObject();
        haxe.lang.DynamicObject _params = new haxe.lang.DynamicObject();
        Reflect.setField(_params, "Type", "Gold");
        Reflect.setField(_data, "EventType", "click");
        Reflect.setField(_data, "EventNode", "TongPanel");
        Reflect.setField(_data, "EventFrom", "UIDoJo");
        Reflect.setField(_data, "EventThingsName", "EnemyLvUp");
        Reflect.setField(_data, "EventParam", _params);
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _data);
    }
}
