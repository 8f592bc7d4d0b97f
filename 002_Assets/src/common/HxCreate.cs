using System;
using haxe.lang;

// Opens a logic class's window: {Own: the class, WinId: HxWinIds.WIN_X} goes to the screen (Create_Perfab),
// which loads the window's view and answers Create/Done with the same object; then Own.UICreated runs.
public class HxCreate : haxe.lang.HxObject
{
    public HxCreate()
    {
        HxCreate.__hx_ctor(this);
    }

    public HxCreate(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxCreate __temp_me1)
    {
    }

    public static HxCreate instance()
    {
        if ((HxCreate.m_instance == null))
        {
            HxCreate.m_instance = new HxCreate();
        }

        return HxCreate.m_instance;
    }

    public static HxCreate m_instance;

    public object root;

    public static void Create(object args, haxe.lang.Null<bool> asyn)
    {
        global::haxe.lang.Runtime.callField(HxCreate.instance().root, ( (asyn.hasValue && asyn.@value) ? ("event_out_asyn") : ("event_out") ), ( (asyn.hasValue && asyn.@value) ? (1369666525) : (55820969) ), new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{"HxGameCreatePerfab", "Create", "click", args, "Create"}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }

    // A window's screen data kept across its openings by window id (the servants' explain page keeps its tick).
    static readonly System.Collections.Generic.Dictionary<object, object> saved = new System.Collections.Generic.Dictionary<object, object>();

    public static void Save(object id, object data)
    {
        saved[id] = data;
    }

    public static object GetData(object id)
    {
        return ( (saved.ContainsKey(id)) ? (saved[id]) : (null) );
    }

    public virtual void event_in(object _v)
    {
        if (global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true), "Done"))
        {
            object args = global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true);
            global::haxe.lang.Runtime.callField(global::haxe.lang.Runtime.getField(args, "Own", 3955238, true), "UICreated", 944129524, new global::Array<object>(new object[]{args}));
        }
    }
}
