/*
 * Backs a center-panel button that carries a small parameter object and a mode number, both set
 * through set_Prop_param. A click posts a "main_on_event" notification with a Center_Click event,
 * but only while the stored Index is not -1; its node and source depend on whether the mode is 1
 * or 2. In mode 1, a drag that ends right of a fixed x threshold clears the button's visuals and
 * parameters, then posts a Center_Drag event.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using haxe.lang;

[Serializable]
public class Common_People_Center_Button_Down_RT : MonoBehaviour
{
    private DynamicObject p;

    /// <summary>
    /// Mode chosen by set_Prop_param. A value of 1 or 2 selects which event a click posts, and only
    /// 1 enables the drag event. Any other value, such as the -1 written on reset, makes both
    /// handlers do nothing.
    /// </summary>
    private int menu_f;

    private DynamicObject null_map;

    public Common_People_Center_Button_Down_RT()
    {
    }

    public virtual void set_null_map(DynamicObject _v)
    {
        null_map = _v;
    }

    public virtual void set_Prop_param(string _id, int _index, int num)
    {
        p = new DynamicObject();
        Reflect.setField(p, "Id", _id);
        Reflect.setField(p, "Index", _index);
        menu_f = num;
    }

    public virtual void on_button_click()
    {
        DynamicObject options;
        options = new DynamicObject();
        // An Index of -1 marks a cleared button, the state set_drag_null_uv leaves behind, so
        // clicks on it post nothing.
        if (!RuntimeServices.EqualityOperator(Reflect.field(p, "Index"), -1))
        {
            if (menu_f == 1)
            {
                Reflect.setField(options, "EventType", "click");
                Reflect.setField(options, "EventNode", "Bag");
                Reflect.setField(options, "EventFrom", "UIBagFrameCenter");
                Reflect.setField(options, "EventThingsName", "Center_Click");
                Reflect.setField(options, "EventParam", p);
                NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", options);
            }
            else if (menu_f == 2)
            {
                Reflect.setField(options, "EventType", "click");
                Reflect.setField(options, "EventNode", "Strengthen");
                Reflect.setField(options, "EventFrom", "UIStrengthenFrameCenter");
                Reflect.setField(options, "EventThingsName", "Center_Click");
                Reflect.setField(options, "EventParam", p);
                NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", options);
            }
        }
    }

    public virtual void on_button_drag_over()
    {
        if (menu_f == 1)
        {
            if (!(transform.position.x <= 3.3f)) {
                DynamicObject options = new DynamicObject();
                Reflect.setField(options, "EventType", "click");
                Reflect.setField(options, "EventNode", "Bag");
                Reflect.setField(options, "EventFrom", "UIBagFrameCenter");
                Reflect.setField(options, "EventThingsName", "Center_Drag");
                Reflect.setField(options, "EventParam", p);
                // The reset replaces p with a new object, but options already holds the old one.
                // The posted EventParam therefore still carries the Id and Index the button had
                // before it was cleared.
                set_drag_null_uv();
                NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", options);
            }
        }
    }

    public virtual void set_drag_null_uv()
    {
        Button_Move_New btn = (Button_Move_New)GetComponent("Button_Move_New");
        btn.BtnAllive = false;
        The_2D_Tile_Sprite_MeshUV TeTileSp = (The_2D_Tile_Sprite_MeshUV)GetComponent("The_2D_Tile_Sprite_MeshUV");
        TeTileSp.SpriteX = 1945;
        TeTileSp.SpriteY = 1945;
        TeTileSp.set_mesh_uv();
        Transform Text_star_font = transform.FindChild("Level_Text");
        TextMesh text_g_C = (TextMesh)Text_star_font.gameObject.GetComponent(typeof(TextMesh));
        text_g_C.text = string.Empty;
        Vector3 vect3_cs = Text_star_font.position;
        float num_cs;
        num_cs = -30f;
        vect3_cs.y = num_cs;
        Text_star_font.position = vect3_cs;
        num_cs = -30.0f;
        Vector3 vec_cs = transform.FindChild("Arrow").localPosition;
        float num_t;
        num_t = num_cs;
        vec_cs.y = num_t;
        transform.FindChild("Arrow").localPosition = vec_cs;
        // Index -1 and mode -1 disable further clicks and drags until set_Prop_param is called
        // again.
        set_Prop_param(string.Empty, -1, -1);
    }
}
