using System;
using haxe.lang;

// The level gifts: a gift picture of the main scene (Game_Gift_Pic_clicked, UIPointGift ClickPic; its index is a
// row of sh_levelgift) gains its gift from the game server once the role has the gift's level, else shows its tip.
// The goods gained go to the bag and show in the gift window (Game_Point_Gift), whose button flies them to the bag.
public class HxPointGift : haxe.lang.HxObject
{
    public HxPointGift()
    {
        HxPointGift.__hx_ctor(this);
    }

    public HxPointGift(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxPointGift __temp_me1)
    {
    }

    public static HxPointGift instance()
    {
        if ((HxPointGift.m_instance == null))
        {
            HxPointGift.m_instance = new HxPointGift();
        }

        return HxPointGift.m_instance;
    }

    public static HxPointGift m_instance;

    public object root;

    // The window's list (the screen reads a UnityScript array): {Name, Point, Type (2: into the bag)}.
    public UnityScript.Lang.Array gained;

    // The gift asked for (its row's id), and the gifts gained (their window's button done): each is gained once.
    public object giftId;

    public global::Array<object> done = new global::Array<object>();

    public virtual void event_in(object _v)
    {
        if (global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true), "ClickPic"))
        {
            object row = HxDataManager.instance().getRow("sh_levelgift", "id", global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true));
            if (( HxArraySort.GetArrayIndex(this.done, global::Reflect.field(row, "id"), null) != -1 ))
            {
                HxMessageManager.Notice(HxTEXT.OneString(2202), null);
                return ;
            }

            int level = global::haxe.lang.Runtime.toInt(global::Reflect.field(row, "level"));
            if (( HxRoleUser.instance().getLevel() < level ))
            {
                HxMessageManager.Notice(HxTEXT.OneString(2201).Replace("$X$", global::Std.@string(level)), null);
                return ;
            }

            this.giftId = global::Reflect.field(row, "id");
            HxMessageManager.send(HxMessageCode.U_GET_LEVEL_GIFT, ( "{\"giftId\":" + global::Std.@string(this.giftId) ) + "}");
        }
        else if (global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true), "Done"))
        {
            this.done.push(this.giftId);
        }
    }

    // The gift answer (content: {goods: [{protoId, amount}] gained}): the goods go to the bag, the window opens.
    public virtual void D_GetGift(object _v)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        global::Array goods = ((global::Array) (global::Reflect.field(global::Reflect.field(_v, "content"), "goods")) );
        this.gained = new UnityScript.Lang.Array();
        for (int i = 0; i < goods.length; i++)
        {
            Hx_Goods_Goods g = HxBagControl.instance().gain(goods[i]);
            int amount = global::haxe.lang.Runtime.toInt(global::Reflect.field(goods[i], "amount"));
            object one = new haxe.lang.DynamicObject();
            global::Reflect.setField(one, "Name", ( ( "<s:0.042>" + HxConstant.getLabelColorbyIndex(g.getQuality()) ) + g.getName() ) + "x" + global::Std.@string(amount));
            global::Reflect.setField(one, "Point", g.getPoint());
            global::Reflect.setField(one, "Type", 2);
            this.gained.Add(one);
        }

        HxCreate.Create(new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_PointGift) )})), default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
        this.eventOut(this.gained, "Init");
        this.eventOut(null, "Show");
    }

    public virtual void eventOut(object param, string thingsName)
    {
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{"HxPointGift", "GameMenu", "click", param, thingsName}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }
}
