/*
 * When a dragged wing head is dropped, this sends its parent item object and the drop position to
 * on_drag_result_wing. It adds the wing id and sprite point held by the Wing_ItemList_Wing_Info on
 * the same object.
 */
using System;
using UnityEngine;

[Serializable]
public class Wing_ItemList_Head_Map_Move_Send_Msg : MonoBehaviour
{
    public Wing_ItemList_Wing_Info WingInfo;

    /// <summary>
    /// Start replaces any value set in the inspector with the component found on this object.
    /// </summary>
    public virtual void Start() => WingInfo = (Wing_ItemList_Wing_Info)gameObject.GetComponent("Wing_ItemList_Wing_Info");

    public virtual void on_button_drag_over(haxe.lang.DynamicObject e)
    {
        haxe.lang.DynamicObject dynamicObject = new haxe.lang.DynamicObject();
        Reflect.setField(dynamicObject, "OrginHeroObj", gameObject.transform.parent.gameObject);
        // EndPos is copied straight from the incoming drag event.
        Reflect.setField(dynamicObject, "EndPos", Reflect.field(e, "EndPos"));
        Reflect.setField(dynamicObject, "WingPointX", WingInfo.WingPointX);
        Reflect.setField(dynamicObject, "WingPointY", WingInfo.WingPointY);
        Reflect.setField(dynamicObject, "WingId", WingInfo.WingId);
        NotificationCenter.DefaultCenter().PostNotification(this, "on_drag_result_wing", dynamicObject);
    }

    public virtual void Main() {}
}
