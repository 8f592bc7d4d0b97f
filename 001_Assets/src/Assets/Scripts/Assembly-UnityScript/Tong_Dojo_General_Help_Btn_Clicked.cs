/*
 * Starts the famous-general challenge for the quality last broadcast. Quality broadcasts update
 * NowQuality. On release, the static notice flag decides between posting a "FamousGeneralNotice"
 * event and calling the challenge method directly. The challenge method posts "FamousGeneral"
 * carrying NowQuality.
 */
using System;
using Boo.Lang.Runtime;

[Serializable]
public class Tong_Dojo_General_Help_Btn_Clicked : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// NowQuality stays 1 until a "tong_enemy_quality_btn_select" broadcast arrives.
    /// </summary>
    public Tong_Dojo_General_Help_Btn_Clicked() => NowQuality = 1;
    private int NowQuality;
    public virtual void Awake()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "tong_enemy_quality_btn_select");
        // The second name matches the challenge method, so a post of that name starts the
        // challenge with the stored quality.
        NotificationCenter.DefaultCenter().AddObserver(this, "tong_dojo_enemy_challenge_btn_select");
    }
    public virtual void on_release()
    {
        // With the flag set, only the notice event is posted and the challenge is not sent on this
        // release.
        if(Tong_Dojo_Notice_Page.TongDojoGeneralNoticeShow)
        {
            haxe.lang.DynamicObject _data_notice = new haxe.lang.DynamicObject();
            Reflect.setField(_data_notice, "EventType", "click");
            Reflect.setField(_data_notice, "EventNode", "TongPanel");
            Reflect.setField(_data_notice, "EventFrom", "UIDoJo");
            Reflect.setField(_data_notice, "EventThingsName", "FamousGeneralNotice");
            Reflect.setField(_data_notice, "EventParam", null);
            NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _data_notice);
        }
        else
            this.tong_dojo_enemy_challenge_btn_select();
    }
    public virtual void tong_enemy_quality_btn_select(Notification e)
    {
        // The data holds the selected quality from a quality button or from the enemy panel's
        // SelectedQuality.
        var _quality = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(e.data);
        this.NowQuality = _quality;
    }
    public virtual void tong_dojo_enemy_challenge_btn_select()
    {
        haxe.lang.DynamicObject _data = new haxe.lang.DynamicObject();
        haxe.lang.DynamicObject _params = new haxe.lang.DynamicObject();
        // Uses whatever quality was broadcast last, for example 4 after the fourth button is
        // pressed.
        Reflect.setField(_params, "EnemyQuality", NowQuality);
        Reflect.setField(_data, "EventType", "click");
        Reflect.setField(_data, "EventNode", "TongPanel");
        Reflect.setField(_data, "EventFrom", "UIDoJo");
        Reflect.setField(_data, "EventThingsName", "FamousGeneral");
        Reflect.setField(_data, "EventParam", _params);
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _data);
    }
}
