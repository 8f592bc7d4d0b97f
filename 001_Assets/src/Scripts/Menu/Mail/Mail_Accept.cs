/*
 * Drives a mail inbox window from notifications. Awake registers for "on_HxMailAccept" and caches
 * the Mail_cut_set component and the shared Common_Param_function. on_HxMailAccept then dispatches
 * on the event's EventThingsName to init, select, show, hide or reset. Init highlights the tab for
 * the mail type, has Mail_cut_set build the mail slots, and records each Read flag. Select updates
 * the selection frames and the two buttons at Head_button_trans indices 3 and 4.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Mail_Accept : MonoBehaviour
{
    /// <summary>
    /// Found once in Awake by scene object name; every handler uses it, so notifications must
    /// arrive only after Awake has run.
    /// </summary>
    private Mail_cut_set my_Mail_cut_set;
    private Common_Param_function my_Common;
    /// <summary>
    /// Holds the Read value of each slot, in slot order; it is cleared and refilled on every Init.
    /// </summary>
    private ArrayList isread;
    /// <summary>
    /// Indices 0 to 2 are the tabs for All, System and Private; indices 3 and 4 are the buttons
    /// switched by set_cancel_delete.
    /// </summary>
    public Transform[] Head_button_trans;
    /// <summary>
    /// Index 0 is used for the unselected button state and index 1 for the selected one.
    /// </summary>
    public Material[] button_matrial;

    public Mail_Accept()
    {
        isread = new ArrayList();
    }

    /// <summary>
    /// Returns the stored Read value still boxed as object; the index must be below the count added
    /// at the last Init, or ArrayList throws.
    /// </summary>
    public virtual object get_isread(int nem1)
    {
        return isread[nem1];
    }

    public virtual void Awake()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "on_HxMailAccept");
        my_Mail_cut_set = (Mail_cut_set)GameObject.Find("Mail_cut_set").GetComponent("Mail_cut_set");
        my_Common = Common_Param_function.Instance();
        return;
    }

    /// <summary>
    /// Written as a coroutine so the Hide branch can wait; every other branch finishes in its first
    /// step, and an unknown event name does nothing.
    /// </summary>
    public virtual IEnumerator on_HxMailAccept(Notification e)
    {
        object a = Reflect.field(e.data, "EventThingsName");
       if (RuntimeServices.EqualityOperator(a, "Init"))
        {
            on_HxMailAcceptInit((haxe.lang.DynamicObject) RuntimeServices.Coerce(Reflect.field(e.data, "EventParam"), typeof(haxe.lang.DynamicObject)));
        }
       else if (RuntimeServices.EqualityOperator(a, "Select"))
        {
            on_HxMailAcceptSelect((haxe.lang.DynamicObject) RuntimeServices.Coerce(Reflect.field(e.data, "EventParam"), typeof(haxe.lang.DynamicObject)));
        }
       else if (RuntimeServices.EqualityOperator(a, "Show"))
        {
            // Show sets the click layer to 1; Hide puts it back to 0 only after its animation, so
            // clicks stay on layer 1 while the window closes.
            ClickLayer.NowClickLayer = 1;
            animation.Play("Windows_Show");
        }
       else if (RuntimeServices.EqualityOperator(a, "Hide"))
        {
            animation.Play("Windows_Hide");
            // Waits for the full length of the hide clip, so the mails are removed only after the
            // window has animated out.
            yield return new WaitForSeconds(animation["Windows_Hide"].clip.length);
            ClickLayer.NowClickLayer = 0;
            my_Mail_cut_set.Deleate_AllMail();
            GameObject.DestroyImmediate((UnityEngine.Object) GameObject.Find("Mail(Clone)"));
        }
       else if (RuntimeServices.EqualityOperator(a, "Reset"))
       {
           my_Mail_cut_set.HxMailSelectFrame_mailindex((haxe.lang.DynamicObject) RuntimeServices.Coerce(Reflect.field(e.data, "EventParam"), typeof(haxe.lang.DynamicObject)));
       }
        
    }

    /// <summary>
    /// Change the head tab button.
    /// </summary>
    /// <param name="num"></param>
    /// <param name="flag"></param>
    public virtual void HxMailAccept_Head_UV(int num, bool flag)
    {
        // The flag picks one of two sprite regions, (7,458) when true and (91,6) when false;
        // set_mesh_uv must be called for the new coordinates to take effect.
        var a = (The_2D_Tile_Sprite_MeshUV) ((Component) Head_button_trans[num].FindChild("Button")).GetComponent("The_2D_Tile_Sprite_MeshUV");
        if (flag)
        {
            a.SpriteX = 7;
            a.SpriteY = 458;
        }
        else
        {
            a.SpriteX = 91;
            a.SpriteY = 6;
        }
        a.set_mesh_uv();
    }


    public virtual void on_HxMailAcceptInit(haxe.lang.DynamicObject _v)
    {

        // Stays -1 when Type matches none of the three names, so no tab is highlighted. For
        // example, Type "System" gives 1, so tab 1 is set true and tabs 0 and 2 false.
        int a = -1;
        // Map the mail type to a tab index.
        object b =  Reflect.field(_v, "Type");
        if (RuntimeServices.EqualityOperator(b , "All"))
        {
            a = 0;
        }
        else if (RuntimeServices.EqualityOperator(b, "System"))
        {
            a = 1;
        }
        else if (RuntimeServices.EqualityOperator(b, "Private"))
        {
            a = 2;
        }

        int e = 0;
        while (e < 3)
        {
            // Highlight the tab of the current mail type.
            if (e == a)
            {
               HxMailAccept_Head_UV(e, true);
            }
            else
            {
               HxMailAccept_Head_UV(e, false);
            }
            e++;
        }

        // Mail length.
        var g = Reflect.field(_v, "Mails");
        // Uses the value directly when it is already an Array and coerces it otherwise.
        Array mails = (Array) (g is Array ? g : RuntimeServices.Coerce(g, typeof(Array)));
        my_Mail_cut_set.mail_length = HxArray.getLength(mails);
        my_Mail_cut_set.HxMail_Create_all_Mail(my_Mail_cut_set.mail_length);
        // Cleared here so the indices of isread line up with the slot indices of this Init.
        isread.Clear();
        // The loop runs to arry_count, not to the mail count; slots below mail_length get true and
        // the rest false. For example, with mail_length 3 and arry_count 5, slots 0 to 2 get true
        // and slots 3 and 4 get false.
        for (int i = 0; i < my_Mail_cut_set.arry_count; i++)
        {
            isread.Add(Reflect.field(HxArray.getChildByIndex(mails, i), "Read"));
            if (i < my_Mail_cut_set.mail_length)
            {
                my_Mail_cut_set.HxMailAccept_Num(i,
                    (haxe.lang.DynamicObject) RuntimeServices.Coerce(HxArray.getChildByIndex(mails, i), typeof(haxe.lang.DynamicObject)), true);
            }
            else
            {
                my_Mail_cut_set.HxMailAccept_Num(i,
                    (haxe.lang.DynamicObject) RuntimeServices.Coerce(HxArray.getChildByIndex(mails, i), typeof(haxe.lang.DynamicObject)), false);
            }
        }
        return;
    }

    public virtual void set_cancel_delete(bool flag, int num)
    {
        Transform a = Head_button_trans[num].FindChild("button");
        var b = (The_2D_Tile_Sprite_MeshUV) a.GetComponent("The_2D_Tile_Sprite_MeshUV");
        var e = (Mail_Button_Down_RT) a.GetComponent("Mail_Button_Down_RT");
        
        // The button script receives its select state before the visuals are changed.
        e.set_select(flag);
        // When true, the button gets yellow text, material 1 and a 140x50 region at (7,458). When
        // false, it gets gray text, material 0 and a 142x51 region at (5,113).
        if (flag)
        {
            ((MeshRenderer) ((Transform) a.FindChild("txt")).GetComponent(typeof(MeshRenderer))).renderer.material =
                my_Common.get_text_color("Yellow");
            ((MeshRenderer) ((Transform) a).GetComponent(typeof(MeshRenderer))).renderer.material = button_matrial[1];
            b.SpriteX = 7;
            b.SpriteY = 458;
            b.SpriteWidth = 140;
            b.SpriteHeight = 50;
            b.set_mesh_uv();
        }
        else
        {
            ((MeshRenderer) ((Transform) a.FindChild("txt")).GetComponent(typeof(MeshRenderer))).renderer.material =
                my_Common.get_text_color("Gray");
            ((MeshRenderer) ((Transform) a).GetComponent(typeof(MeshRenderer))).renderer.material = button_matrial[0];
            b.SpriteX = 5;
            b.SpriteY = 113;
            b.SpriteWidth = 142;
            b.SpriteHeight = 51;
            b.set_mesh_uv();
        }
        return;
    }

    public virtual void on_HxMailAcceptSelect(haxe.lang.DynamicObject _v)
    {
        // With IsAll set, SelectStatus is applied to every mail, and buttons 3 and 4 follow it
        // directly.
        if (RuntimeServices.ToBool(Reflect.field(_v, "IsAll")))
        {
            my_Mail_cut_set.HxMailSelecty_All(my_Mail_cut_set.mail_length, "Mail_button_select",
                RuntimeServices.UnboxBoolean(Reflect.field(_v, "SelectStatus")), (float) 0.2163669f);
            set_cancel_delete(RuntimeServices.UnboxBoolean(Reflect.field(_v, "SelectStatus")), 3);
            set_cancel_delete(RuntimeServices.UnboxBoolean(Reflect.field(_v, "SelectStatus")), 4);
        }
        else
        {
            int d = RuntimeServices.UnboxInt32(Reflect.field(_v, "Index"));
            bool f = RuntimeServices.UnboxBoolean(Reflect.field(_v, "SelectStatus"));
            my_Mail_cut_set.HxMailSelectFrame_select(d, "Mail_button_select", f,
                (float) 0.2163669f);
            int g = RuntimeServices.UnboxInt32(Reflect.field(_v, "SelectNum"));
            // A SelectNum above 0 enables both buttons, and 0 disables them. For example,
            // deselecting the last selected mail gives 0, which greys both buttons out.
            if (g > 0)
            {
                set_cancel_delete(true, 3);
                set_cancel_delete(true, 4);
            }
            else
            {
                set_cancel_delete(false, 3);
                set_cancel_delete(false, 4);
            }
        }
    }

}
