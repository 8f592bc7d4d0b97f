/*
 * Drives the upgrade button. On release it reads the two tick renderers and posts a QualityLvUp
 * click event with those choices. When the broadcast result arrives as child_event_out, it spawns
 * the success or failure effect. It also observes on_HxQualityUpgradeTip, showing either a timed
 * prompt built from two strings or a window with a gold message. MsgType, set in the constructor,
 * is both the outgoing event name and the name that filters replies.
 */
using System;
using UnityEngine;
using haxe.lang;
using Boo.Lang.Runtime;

public class Qualification_Upgrade_Button_Upgrade : MonoBehaviour
{
    public GameObject qualification_Tick;
    public GameObject protection_Tick;
    private The_2D_Tile_Sprite_MeshUV tick;
    private string MsgType;
    public Vector3 Position;
    public GameObject SystemPrompt;
    public GameObject SystemPromptWin;
    public GameObject UpgradeSucceed_Effect;
    public GameObject UpgradeFailed_Effect;

    public Qualification_Upgrade_Button_Upgrade()
    {
        MsgType = "QualityLvUp";
    }


    public virtual  void Awake()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "on_HxQualityUpgradeTip");
    }

    public virtual  void on_HxQualityUpgradeTip(Notification e)
    {
        string tip = null;
        if (RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "Msg"))
        {
            var param = Reflect.field(e.data, "EventParam");
            // EventParam must be an array of at least two strings. The first is shown in color
            // ffff00 and the second in 00c8ff after two line breaks, using the prompt's tag
            // markup.
            var outString = HxArray.getChildByIndex(param as Array, 0) as string;
            var inString = HxArray.getChildByIndex(param as Array, 1) as string;
            tip = "<s:0.042><c:ffff00>          " + outString + "<n><n>" + "<c:00c8ff>" + inString;

            var go                = (GameObject) Instantiate(this.SystemPrompt);
            var SysPromp   = go.GetComponent("SystemPrompt") as SystemPrompt;

            SysPromp.show_tip(tip);
        }
        else if (RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "MsgGold"))
        {
            // The click layer is raised to 3 while the window shows. The text object is then found
            // by its global name, so if several such windows exist, Find returns whichever it
            // finds first.
            ClickLayer.NowClickLayer = 3;
            var window        = (GameObject)Instantiate(SystemPromptWin);
            var textObj = GameObject.Find("SystemPromptWin_Text_Tip");
            var tipText = (TextMesh) textObj.GetComponent(typeof (TextMesh));
            tipText.text = Reflect.field(e.data,"EventParam") as string;
        }
    }

	
    public virtual  void on_release()
    {
        bool qlsTick = false;
        bool proTick = false;
        // The renderer's enabled state is the only record of each choice.
        if (qualification_Tick.renderer.enabled)
        {
            qlsTick = true;
        }
        if (protection_Tick.renderer.enabled)
        {
            proTick = true;
        }
        
        var data = new DynamicObject();
        Reflect.setField(data, "Qualification", qlsTick);
        Reflect.setField(data, "Protection", proTick);

        var msgdata = new DynamicObject();
        Reflect.setField(msgdata, "EventType", "click");
        Reflect.setField(msgdata, "EventNode", "PersonQualityLvUp");
        Reflect.setField(msgdata, "EventFrom", "UIPersonQualityLvUp");
        Reflect.setField(msgdata, "EventThingsName", MsgType);
        Reflect.setField(msgdata, "EventParam", data);

        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", msgdata);
    }

    public virtual  void child_event_out(DynamicObject e)
    {
        if (RuntimeServices.EqualityOperator(Reflect.field(e, "EventThingsName"), MsgType))
        {
            var tip = Reflect.field(Reflect.field(Reflect.field(e, "EventParam"), "LvUpResult"), "Tip") as string;
            playUpgradeEffect(tip);
        }
    }

    /// <summary>
    /// Only these two exact strings spawn an effect; any other tip, including null, plays nothing.
    /// </summary>
    public virtual  void playUpgradeEffect(string _result)
    {
        if (_result == "Quality LvUp Succeed")
        {
            Instantiate(UpgradeSucceed_Effect);
        }
        else if (_result == "Quality LvUp Failed")
        {
            Instantiate(UpgradeFailed_Effect);
        }
    }
}
