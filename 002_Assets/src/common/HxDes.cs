using System;
using haxe.lang;

// An item's tip: its description box (the screen's Des_Instruct_Aceept, on_HxDesInstructAccept) filled and shown.
public class HxDes : haxe.lang.HxObject
{
    public HxDes(haxe.lang.EmptyObject empty) {}

    // HxMain's MainMc.
    public static object root;

    // goods: a Hx_Goods_Goods or Hx_Equip; index, side: where the player clicked it (the tip's buttons act on it).
    public static void CreateTips(object goods, haxe.lang.Null<int> index, object side)
    {
        Hx_Goods_Goods g = ((Hx_Goods_Goods) (goods) );
        object tips = new haxe.lang.DynamicObject();
        global::Reflect.setField(tips, "Desc", ((((("<s:0.05>" + HxConstant.getLabelColorbyIndex(g.getQuality())) + g.getName()) + "<n>") + HxChat.WHITE) + global::Std.@string(global::Reflect.field(g.proto, "des"))));
        global::Reflect.setField(tips, "Map", g.getPoint());
        global::Reflect.setField(tips, "Amount", g.getAmount());
        if (( g is Hx_Equip ))
        {
            Hx_Equip equip = ((Hx_Equip) (g) );
            global::Reflect.setField(tips, "ReinForceLevel", equip.strenthLevel);
            global::Reflect.setField(tips, "IsDeify", ( equip.strenthLevel > equip.maxForceLevel() ));
            global::Reflect.setField(tips, "Combine", equip.CombineAble());
        }

        object identity = new haxe.lang.DynamicObject();
        global::Reflect.setField(identity, "Id", g.id);
        global::Reflect.setField(identity, "Index", ( (!index.hasValue) ? (0) : (index.@value) ));
        object param = new haxe.lang.DynamicObject();
        global::Reflect.setField(param, "Type", ( (( g is Hx_Equip )) ? ("Equip") : ("Tool") ));
        global::Reflect.setField(param, "Side", side);
        global::Reflect.setField(param, "Use", ( global::haxe.lang.Runtime.eq(side, "Bag") && HxBagControl.Usable(g) ));
        global::Reflect.setField(param, "Identity", identity);
        global::Reflect.setField(param, "Tips", tips);
        HxDes.desOut("Operate", param);
        HxDes.desOut("Show", null);
    }

    // The box's buttons (EventNode DesInstruct, EventParam {Id, Index, Side}): Hide closes it; Use closes it and, for a
    // good of the bag, opens the bag's use pop-up.
    public static void event_in(object _v)
    {
        object mark = global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
        object p = global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true);
        if (( global::haxe.lang.Runtime.eq(mark, "Hide") || global::haxe.lang.Runtime.eq(mark, "Use") ))
        {
            HxDes.desOut("Hide", null);
        }

        if (( global::haxe.lang.Runtime.eq(mark, "Use") && global::haxe.lang.Runtime.eq(global::Reflect.field(p, "Side"), "Bag") ))
        {
            HxBagControl.instance().UseOpen(p);
        }
    }

    public static void desOut(string mark, object param)
    {
        global::haxe.lang.Runtime.callField(HxDes.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{"HxDesInstructAccept", "Des", "click", param, mark}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }
}
