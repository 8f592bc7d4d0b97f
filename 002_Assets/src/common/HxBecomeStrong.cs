using System;
using haxe.lang;

// Become strong (the guide to growing; window 65, view BecomeStrong, whose screens send EventNode BecomeStrong): the fight's
// failure page opens it (HxFighter; the main menu's UIBecomeStrong would too). A function chosen shows its state (its sh_text row,
// 6500 + its id); its go-to button closes the window and opens that function's window the way its menu icon does
// (the button names the icon's EventFrom).
public class HxBecomeStrong : haxe.lang.HxObject
{
    public HxBecomeStrong()
    {
        HxBecomeStrong.__hx_ctor(this);
    }

    public HxBecomeStrong(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxBecomeStrong __temp_me1)
    {
    }

    public static HxBecomeStrong instance()
    {
        if ((HxBecomeStrong.m_instance == null))
        {
            HxBecomeStrong.m_instance = new HxBecomeStrong();
        }

        return HxBecomeStrong.m_instance;
    }

    public static HxBecomeStrong m_instance;

    public object root;

    public virtual void MenuOpen()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_BecomeStrong) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    // The window shows with its first function's state.
    public virtual void UICreated(object Mark)
    {
        this.eventOut("HxBecomeStrongShowClose", "Show", null);
        this.eventOut("HxBecomeStrong_Functionstate_Init", "Functionstate", HxTEXT.OneString(6501));
    }

    public virtual void event_in(object _v)
    {
        object name = global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
        object param = global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true);
        if (global::haxe.lang.Runtime.eq(name, "Functionstate"))
        {
            this.eventOut("HxBecomeStrong_Functionstate_Init", "Functionstate", HxTEXT.OneString(( 6500 + global::haxe.lang.Runtime.toInt(param) )));
        }
        else if (global::haxe.lang.Runtime.eq(name, "Hide"))
        {
            this.eventOut("HxBecomeStrongShowClose", "Hide", null);
        }
        else if (global::haxe.lang.Runtime.eq(name, "Launch"))
        {
            this.eventOut("HxBecomeStrongShowClose", "Hide", null);
            HxMainMenu.instance().event_in(new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{param, "Menu", "click", null, "Show"}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{})));
        }
    }

    public virtual void eventOut(string from, string thingsName, object param)
    {
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{from, "BecomeStrong", "click", param, thingsName}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }
}
