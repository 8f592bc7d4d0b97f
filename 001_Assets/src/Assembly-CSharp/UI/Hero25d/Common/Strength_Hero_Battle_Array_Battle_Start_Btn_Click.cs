/*
 * Releasing the battle start button posts a click event on main_on_event named StrengthFightTip,
 * the same name the tip window reacts to, rather than a direct fight request.
 */
using UnityEngine;
using haxe.lang;

[System.Serializable]
public class Strength_Hero_Battle_Array_Battle_Start_Btn_Click : MonoBehaviour {

    /// <summary>
    /// Set in the constructor, so every event is sent with the StrengthHero node.
    /// </summary>
    private string MsgType;

    public Strength_Hero_Battle_Array_Battle_Start_Btn_Click() {
        MsgType = "StrengthHero";
    }

    public virtual void on_release () {
        var data         = new DynamicObject();
        Reflect.setField(data, "EventType", "click");
        Reflect.setField(data, "EventNode", MsgType);
        Reflect.setField(data, "EventFrom", "UIStrengthHeroBattleArray");
        Reflect.setField(data, "EventThingsName", "StrengthFightTip");
        Reflect.setField(data, "EventParam", null);
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", data);
    }

}
