/*
 * Each quality button posts its own quality level when released and highlights itself when that
 * level is chosen. On release, a visible button posts a "main_on_event" request and then
 * broadcasts "tong_enemy_quality_btn_select" with its level. Every registered button, the sender
 * included, compares the broadcast level with its own and moves its BtnBack either to the selected
 * y or down to -1000.
 */
using System;
using Boo.Lang.Runtime;

[Serializable]
public class Tong_Dojo_Enemy_Quality_Btn_Clicked : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// 1 is only the default; a value set on the serialized field replaces it on each button.
    /// </summary>
    public Tong_Dojo_Enemy_Quality_Btn_Clicked() => BtnEnemyQuality = 1;
    public int BtnEnemyQuality;
    public UnityEngine.GameObject BtnBack;
    /// <summary>
    /// Registers under the same name as the handler method below, so one broadcast reaches every
    /// button that has woken.
    /// </summary>
    public virtual void Awake() => NotificationCenter.DefaultCenter().AddObserver(this, "tong_enemy_quality_btn_select");
    public virtual void on_release()
    {
        // A button whose renderer is off ignores release, so hidden buttons cannot select a
        // quality.
        if(((UnityEngine.Component)this.transform).renderer.enabled)
        {
            haxe.lang.DynamicObject _data = new haxe.lang.DynamicObject();
            haxe.lang.DynamicObject _params = new haxe.lang.DynamicObject();
            Reflect.setField(_params, "EnemyQuality", BtnEnemyQuality);
            Reflect.setField(_data, "EventType", "click");
            Reflect.setField(_data, "EventNode", "TongPanel");
            Reflect.setField(_data, "EventFrom", "UIDoJo");
            Reflect.setField(_data, "EventThingsName", "EnemyQualitySelect");
            Reflect.setField(_data, "EventParam", _params);

            NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _data);
            // Posted after the main event; Tong_Dojo_General_Help_Btn_Clicked stores this level as
            // its NowQuality.
            NotificationCenter.DefaultCenter().PostNotification(this, "tong_enemy_quality_btn_select", BtnEnemyQuality);
        }
    }
    public virtual void tong_enemy_quality_btn_select(Notification e)
    {
        var btn_quality = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(e.data);
        // Example: a button with level 3 gets 3 and moves BtnBack to y 0.09057188, while buttons
        // 1, 2, 4 and 5 move theirs to -1000.
        if(BtnEnemyQuality == btn_quality)
        {
            var top = 0.09057188f;
            var pos = this.BtnBack.transform.localPosition;
            float selectedY = (float)top;
            pos.y = selectedY;
            this.BtnBack.transform.localPosition = pos;
        }
        else
        {
            var bottom = -1000;
            var pos2 = this.BtnBack.transform.localPosition;
            float hiddenY = (float)bottom;
            pos2.y = hiddenY;
            this.BtnBack.transform.localPosition = pos2;
        }
    }
}
