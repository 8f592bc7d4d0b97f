using System;
using haxe.lang;

// Builds goods: an equip (Hx_Equip) for an item of an equip part (type 1..6), else a plain good (Hx_Goods_Goods).
public class Hx_Goods_GoodsParser : haxe.lang.HxObject
{
    public Hx_Goods_GoodsParser(haxe.lang.EmptyObject empty) {}

    // data: a proto id (a good of that item, none held), or a good of the server
    // ({id, protoId, amount, strenthLevel, goldLevel}).
    public static Hx_Goods_Goods GetGoods(object data)
    {
        bool held = !(data is string);
        string protoId = ( (held) ? (global::Std.@string(global::Reflect.field(data, "protoId"))) : ((string) (data) ) );
        object proto = HxDataManager.instance().getItemSO(protoId);
        int type = global::haxe.lang.Runtime.toInt(global::Reflect.field(proto, "type"));
        Hx_Goods_Goods goods = ( (( type >= 1 ) && ( type <= 6 )) ? (new Hx_Equip()) : (new Hx_Goods_Goods()) );
        goods.id = protoId;
        goods.protoId = protoId;
        goods.proto = proto;
        if (held)
        {
            goods.id = global::Std.@string(global::Reflect.field(data, "id"));
            goods.amount = global::haxe.lang.Runtime.toInt(global::Reflect.field(data, "amount"));
            if (( goods is Hx_Equip ))
            {
                ((Hx_Equip) (goods) ).strenthLevel = global::haxe.lang.Runtime.toInt(global::Reflect.field(data, "strenthLevel"));
                ((Hx_Equip) (goods) ).GoldLevel = global::haxe.lang.Runtime.toInt(global::Reflect.field(data, "goldLevel"));
            }
        }

        return goods;
    }
}
