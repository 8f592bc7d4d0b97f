/*
 * Action button on the item-description popup: it keeps the item identity set by
 * Des_Instruct_Aceept and, on release, sets the click layer and posts a click event carrying that
 * identity.
 */
using System;
using UnityEngine;
using haxe.lang;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[System.Serializable]
public class Des_Instruct_Button_Down_RT : MonoBehaviour
{
    public string ThingsName;
    private DynamicObject p;
    private Des_Instruct_Aceept des;
    private string type;
    public Transform Bag_pop_frame;
    public Transform RootObj;
    /// <summary>
    /// Des_Instruct_Aceept calls this before the button is used; on_release sends p as EventParam.
    /// </summary>
    public virtual void  set_Prop_param (string _id, int _index, string Side, string type_t)
    {
        p = new DynamicObject();
        Reflect.setField(p, "Id", _id);
        Reflect.setField(p, "Index", _index);
        Reflect.setField(p, "Side", Side);
        type = type_t;
    }
    public virtual void Awake ()
    {
        // RootObj must be assigned and must have a Des_Instruct child, or this lookup fails.
        des = ((Des_Instruct_Aceept)((Component)RootObj.Find("Des_Instruct")).GetComponent("Des_Instruct_Aceept"));
    }
    public virtual void  on_release ()
    {
        // Wear, Hide and UnWear return to the layer saved by DesInstruct_Operate; other actions
        // use layer 3.
        if (ThingsName == "Wear" || ThingsName == "Hide" || ThingsName == "UnWear")
        {
            ClickLayer.NowClickLayer = des.old_layer;
        }
        else
        {
            ClickLayer.NowClickLayer = 3;
        }
        DynamicObject _p = new DynamicObject();
        Reflect.setField(_p, "EventType", "click");
        Reflect.setField(_p, "EventNode", "DesInstruct");
        Reflect.setField(_p, "EventFrom", "UIDesInstruct");
        Reflect.setField(_p, "EventThingsName", ThingsName);
        Reflect.setField(_p, "EventParam", p);
        if (Und3WindowId.Get_WIN_id() == 7)
        {
            GameObject.Find("Bag_frame_cut_select").transform.position = new Vector3(-10,-10,9);
            // && binds first, so Use always opens Bag_pop_frame and Combine opens it only when the
            // type is not Equip.
            if (ThingsName == "Use" || ThingsName == "Combine" && type != "Equip")
            {
                Instantiate(Bag_pop_frame);
            }
        }
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _p);
    }
}
