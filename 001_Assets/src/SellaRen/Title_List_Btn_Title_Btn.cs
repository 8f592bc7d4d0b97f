/*
 * Acts as one of a group of tab buttons for the title lists. Releasing a tab broadcasts its
 * BtnEventType to every tab. The tab whose type matches lights up with yellow text and posts a
 * main_on_event request carrying that type as EventThingsName. Every other tab hides its renderer
 * and grays its text.
 */
using System;
using UnityEngine;

[Serializable]
public class Title_List_Btn_Title_Btn : MonoBehaviour
{
    public string BtnEventType;
    private Transform Btn_Text;
    private Common_Param_function Common_def;

    public Title_List_Btn_Title_Btn() {}
    public virtual void Awake()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "title_list_show_list_btn_clicked");
        Btn_Text = (Transform)base.transform.Find("GatherHero_Pages_1_text");
        // Text colors come from the object tagged Common, which must exist when Awake runs.
        Common_def = (Common_Param_function)GameObject.FindGameObjectWithTag("Common").GetComponent("Common_Param_function");
    }
    public virtual void on_release()
    {
        NotificationCenter.DefaultCenter().PostNotification(this, "title_list_show_list_btn_clicked", BtnEventType);
    }
    public virtual void title_list_show_list_btn_clicked(Notification e)
    {
        // Tabs without the GatherHero_Pages_1_text child ignore the broadcast entirely, including
        // sending the request.
        if (Btn_Text != null)
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(BtnEventType, e.data))
            {
                base.transform.renderer.enabled = true;
                ((Transform)Btn_Text).renderer.material = Common_def.get_text_color("Yellow");
                send_show_title_list_message(BtnEventType);
            }
            else
            {
                base.transform.renderer.enabled = false;
                ((Transform)Btn_Text).renderer.material = Common_def.get_text_color("Gray");
            }
    }
    void send_show_title_list_message(string BtnEventType)
    {
        // EventParam is null; the request names the wanted list only through EventThingsName.
        haxe.lang.DynamicObject SendStruct = new haxe.lang.DynamicObject();
        Reflect.setField(SendStruct, "EventType", "click");
        Reflect.setField(SendStruct, "EventNode", "PeopleProperty");
        Reflect.setField(SendStruct, "EventThingsName", BtnEventType);
        Reflect.setField(SendStruct, "EventParam", null);
        Reflect.setField(SendStruct, "EventFrom", "UIPeoplePropertyTitleList");
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", SendStruct);
    }
    public virtual void Main()
    {
    }
}
