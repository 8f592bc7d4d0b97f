/*
 * Reacts to on_HxInherit_RefreshInfo in two ways. "ShowChange" fills the passing wing on the left,
 * the accepting wing on the right, and the gold cost line from string fields of EventParam. "Exp"
 * raises ClickLayer, clones the prompt prefab, waits briefly, then writes the percentage and
 * experience text into it. The handler returns an IEnumerator, so its wait only takes effect when
 * it is run as a coroutine.
 */
using Boo.Lang.Runtime;
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Wing_Inherit_Refresh : MonoBehaviour
{
    /// <summary>
    /// Prefab cloned on "Exp"; it needs the children Sobriquet_Inherit_Prompt_Text_Tip1 and
    /// Sobriquet_Inherit_Prompt_Text_Tip2.
    /// </summary>
    public Transform Wing_Inherit_Prompt;

    public virtual void Awake() => NotificationCenter.DefaultCenter().AddObserver(this, "on_HxInherit_RefreshInfo");

    public virtual IEnumerator on_HxInherit_RefreshInfo(Notification e)
    {
        object obj = Reflect.field(e.data, "EventThingsName");
        if (RuntimeServices.EqualityOperator(obj, (object)"ShowChange"))
        {
            // Each field is coerced to string; a null or empty value leaves the matching text
            // unchanged below.
            object obj_ = Reflect.field(e.data, "EventParam");
            haxe.lang.DynamicObject refresh_info = (haxe.lang.DynamicObject)((!(obj_ is haxe.lang.DynamicObject)) ? RuntimeServices.Coerce(obj_, typeof(haxe.lang.DynamicObject)) : obj_);
            object obj_2 = Reflect.field(refresh_info, "passLev");
            string passLev = (string)((!(obj_2 is string)) ? RuntimeServices.Coerce(obj_2, typeof(string)) : obj_2);
            object obj_3 = Reflect.field(refresh_info, "passDes");
            string passDes = (string)((!(obj_3 is string)) ? RuntimeServices.Coerce(obj_3, typeof(string)) : obj_3);
            object obj_4 = Reflect.field(refresh_info, "passName");
            string passName = (string)((!(obj_4 is string)) ? RuntimeServices.Coerce(obj_4, typeof(string)) : obj_4);
            object obj_5 = Reflect.field(refresh_info, "acceptLev");
            string acceptLev = (string)((!(obj_5 is string)) ? RuntimeServices.Coerce(obj_5, typeof(string)) : obj_5);
            object obj_6 = Reflect.field(refresh_info, "acceptDes");
            string acceptDes = (string)((!(obj_6 is string)) ? RuntimeServices.Coerce(obj_6, typeof(string)) : obj_6);
            object obj_7 = Reflect.field(refresh_info, "acceptName");
            string acceptName = (string)((!(obj_7 is string)) ? RuntimeServices.Coerce(obj_7, typeof(string)) : obj_7);
            object obj_8 = Reflect.field(refresh_info, "gold");
            string gold = (string)((!(obj_8 is string)) ? RuntimeServices.Coerce(obj_8, typeof(string)) : obj_8);
            TextMesh leftLv = (TextMesh)transform.Find("Wing_cc_Wing_Left_level").GetComponent(typeof(TextMesh));
            TextMesh leftName = (TextMesh)transform.Find("Wing_title_wing/Wing_title_text").GetComponent(typeof(TextMesh));
            ColorTextMain leftAtt = (ColorTextMain)transform.Find("Wing_cc_Wing_Left_Des").GetComponent("ColorTextMain");
            if (!string.IsNullOrEmpty(passLev))
                leftLv.text = RuntimeServices.op_Addition("翅膀等级：Lv.", passLev);
            if (!string.IsNullOrEmpty(passName))
                leftName.text = passName;
            if (!string.IsNullOrEmpty(passDes))
                leftAtt.Text = passDes;
            // Called even when passDes is empty, unlike the Text assignment above it.
            leftAtt.change_text(passDes);
            TextMesh rightLv = (TextMesh)transform.Find("Wing_cc_Cc_Right_level").GetComponent(typeof(TextMesh));
            TextMesh rightName = (TextMesh)transform.Find("Wing_title_cc/Wing_title_text").GetComponent(typeof(TextMesh));
            ColorTextMain rightAtt = (ColorTextMain)transform.Find("Wing_cc_Cc_Right_Des").GetComponent("ColorTextMain");
            if (!string.IsNullOrEmpty(acceptLev))
                rightLv.text = RuntimeServices.op_Addition("传承等级：Lv.", acceptLev);
            if (!string.IsNullOrEmpty(acceptName))
                rightName.text = acceptName;
            if (!string.IsNullOrEmpty(acceptDes))
                rightAtt.Text = acceptDes;
            // Same as the left side: change_text runs whether or not acceptDes was set.
            rightAtt.change_text(acceptDes);
            TextMesh goldTf = (TextMesh)transform.Find("Wing_cc_useGold_text").GetComponent(typeof(TextMesh));
            if (!string.IsNullOrEmpty(gold))
                goldTf.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("消耗", gold), "钻石传承100%经验");
        }
        else if (RuntimeServices.EqualityOperator(obj, (object)"Exp"))
        {
            // Set to 3 while the prompt is open; Wing_Inherit_Prompt sets it back to 1.
            ClickLayer.NowClickLayer = 3;
            Transform _wing_Inherit_Prompt = (Transform)UnityEngine.Object.Instantiate(this.Wing_Inherit_Prompt);
            // The tip text is filled 0.1 seconds after the clone is made.
            yield return new WaitForSeconds(0.1f);
            object obj_9 = Reflect.field(e.data, "EventParam");
            string exp = (string)((!(obj_9 is string)) ? RuntimeServices.Coerce(obj_9, typeof(string)) : obj_9);
            // Whether the gold checkbox is on is read from its renderer being shown; on gives the
            // 100% text and off gives 50%.
            bool isSelected = transform.Find("Wing_cc_useGold_Check").renderer.enabled;
            TextMesh tip1 = (TextMesh)_wing_Inherit_Prompt.FindChild("Sobriquet_Inherit_Prompt_Text_Tip1").GetComponent(typeof(TextMesh));
            if (isSelected)
                tip1.text = "传承后，会自动传承100%的经验值，";
            else
                tip1.text = "传承后，会自动传承50%的经验值，";
            TextMesh tip2 = (TextMesh)_wing_Inherit_Prompt.FindChild("Sobriquet_Inherit_Prompt_Text_Tip2").GetComponent(typeof(TextMesh));
            tip2.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("继承经验值为", exp), "点，确定传承吗？");
            int i = 0;
            Vector3 localPosition;
            localPosition = _wing_Inherit_Prompt.localPosition;
            float x;
            // Only x is set, to 0, and the clone keeps its y and z.
            localPosition.x = x = (float)i;
            Vector3 localPosition_;
            _wing_Inherit_Prompt.localPosition = localPosition_ = localPosition;
        }
    }

    public virtual void Main()
    {
    }
}
