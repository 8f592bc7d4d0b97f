using System;
using haxe.lang;

// The game container: the menu that a role's row opens (the ranking's, the fire fighting's, the world boss's, with the
// role's {Id, Name, WindId, POS}); its ViewEquip opens the role's equipment (window 31, HxCheckEquip)
// and its Chat a private talk with the role (the chat, back to the row's window on closing); either, or a click beside it (Hide), hides it.
public class HxGameContainer : haxe.lang.HxObject
{
    public HxGameContainer()
    {
        HxGameContainer.__hx_ctor(this);
    }

    public HxGameContainer(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxGameContainer __temp_me1)
    {
    }

    public static HxGameContainer instance()
    {
        if ((HxGameContainer.m_instance == null))
        {
            HxGameContainer.m_instance = new HxGameContainer();
        }

        return HxGameContainer.m_instance;
    }

    public static HxGameContainer m_instance;

    public object root;

    public virtual void event_in(object _v)
    {
        object name = global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{"HxGameContainerHide", "GameContainer", "click", null, "Hide"}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
        object param = global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true);
        if (global::haxe.lang.Runtime.eq(name, "ViewEquip"))
        {
            HxCheckEquip.instance().look(param);
        }
        else if (global::haxe.lang.Runtime.eq(name, "Chat"))
        {
            HxChat.instance().privateTalk(global::Std.@string(global::Reflect.field(param, "Name")), global::haxe.lang.Runtime.toInt(global::Reflect.field(param, "WindId")));
        }
    }

    public virtual void UICreated(object Mark)
    {
    }
}
