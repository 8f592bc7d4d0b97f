using System;
using haxe.lang;

// The tattoo turn (猎符, window 14, view Tattoo_turn): the main menu opens it. The game server holds its state (1401):
// the turn's type and price (take), the wheel's tattoos, the role's tattoos (pack) and shop points. A turn (1402) sets
// the wheel turning to the tattoo got, which then shows (the get page for more than one). From the turn open the
// tattoo frame (EventNode TattooPack: the pack by pages, the chosen ones converted into power, 1404) and the shop
// (EventNode TattooShop: tattoos bought for points, 1403). The tattoos are rows of the item table (sh_item).
public class HxTattooGo : haxe.lang.HxObject
{
    public HxTattooGo()
    {
        HxTattooGo.__hx_ctor(this);
    }

    public HxTattooGo(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxTattooGo __temp_me1)
    {
    }

    public static HxTattooGo instance()
    {
        if ((HxTattooGo.m_instance == null))
        {
            HxTattooGo.m_instance = new HxTattooGo();
        }

        return HxTattooGo.m_instance;
    }

    public static HxTattooGo m_instance;

    public object root;

    // The server's state (1401's content; each later answer's fields go over it): {type, take, points {GOLD_POINT,
    // COPPER_POINT}, wheel [protoId], pack [{id, protoId, level, num, activate, wear}], shop {tag: [{protoId, price, level, active}]}}.
    public object state;

    // The tattoos of the last turn ([{protoId, index: its place on the wheel}]), until they show.
    public global::Array got;

    // The frame's chosen hero (1-based); converting (its Trans): the chosen tattoos' ids.
    public int hero;

    public global::Array<object> chosen;

    // The shop's points tag and the turn window that the shop gives back when it closes.
    public string tag;

    public object turnBox;

    public virtual void MenuOpen()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_Tattoo) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
        this.got = null;
        HxMessageManager.send(HxMessageCode.D_TATTOO, "{}");
        this.eventOut("HxTattooTurnShowClose", "Tattoo", "Show", null);
    }

    public virtual void event_in(object _v)
    {
        object node = global::haxe.lang.Runtime.getField(_v, "EventNode", 434762524, true);
        string from = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(_v, "EventFrom", 346197636, true));
        string name = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true));
        object param = global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true);
        if (global::haxe.lang.Runtime.eq(node, "TattooShop"))
        {
            this.shopIn(from, name, param);
        }
        else if (global::haxe.lang.Runtime.eq(node, "TattooPack"))
        {
            this.packIn(from, name, param);
        }
        else
        {
            this.turnIn(from, name, param);
        }
    }

    // The turn window (UITattooTurn: Turn with the turns asked, TurnNow, TurnEnd from the wheel, TattooClick, WearTattoo,
    // TattooShop, Hide) and its get page (UITattooGet: Hide).
    public virtual void turnIn(string from, string name, object param)
    {
        if (( from == "UITattooGet" ))
        {
            this.eventOut("HxTattooGetShowClose", "Tattoo", "Hide", null);
            this.eventOut("HxTattooTurnAccept", "Tattoo", "RefreshOwns", this.own());
        }
        else if (( name == "Turn" ))
        {
            int count = global::haxe.lang.Runtime.toInt(param);
            if (( ( this.got != null ) || ( count < 1 ) ))
            {
                return ;
            }

            if (( ( count * global::haxe.lang.Runtime.toInt(global::Reflect.field(this.state, "take")) ) > HxRoleUser.instance().gold ))
            {
                HxMessageManager.Notice(HxTEXT.OneString(150), null);
                this.eventOut("HxTattooTurnAccept", "Tattoo", "IsVIP", null);
                return ;
            }

            HxMessageManager.send(HxMessageCode.U_TATTOO_TURN, ( "{\"count\":" + count ) + "}");
        }
        else if (( name == "TurnEnd" ))
        {
            this.gotOut(false);
        }
        else if (( name == "TurnNow" ))
        {
            // Showing what the turn got at once is for VIPs: for others the button goes and the wheel turns on.
            if (( HxRoleUser.instance().vipLevel > 0 ))
            {
                this.gotOut(true);
            }
            else
            {
                HxMessageManager.Notice(HxTEXT.OneString(1402), null);
                this.eventOut("HxTattooTurnAccept", "Tattoo", "IsVIP", null);
            }
        }
        else if (( name == "TattooClick" ))
        {
            this.tips(global::Std.@string(global::Reflect.field(param, "SampleId")), 1, global::haxe.lang.Runtime.toInt(global::Reflect.field(param, "Index")));
        }
        else if (( name == "WearTattoo" ))
        {
            this.hero = 1;
            this.chosen = null;
            object show = new haxe.lang.DynamicObject();
            global::Reflect.setField(show, "WinId", param);
            this.eventOut("HxTattooFrameShowClose", "TattooPack", "Show", show);
            this.headsOut();
            this.packOut();
        }
        else if (( name == "TattooShop" ))
        {
            this.turnBox = param;
            this.tag = "GOLD_POINT";
            this.shopOut();
            this.eventOut("HxTattooShop_Show_Hide", "TattooShop", "Show", this.turnBox);
        }
        else if (( name == "Hide" ))
        {
            this.eventOut("HxTattooTurnShowClose", "Tattoo", "Hide", null);
        }
    }

    // What the turn got: one shows as a tip, more (or any at once: now) on the get page, which stops the wheel.
    public virtual void gotOut(bool now)
    {
        if (( this.got == null ))
        {
            return ;
        }

        global::Array<object> names = new global::Array<object>();
        for (int i = 0; i < this.got.length; i++)
        {
            names.push(global::Reflect.field(this.tattoo(global::Std.@string(global::Reflect.field(this.got[i], "protoId")), 1, 0), "Name"));
        }

        if (( now || ( this.got.length > 1 ) ))
        {
            object get = new haxe.lang.DynamicObject();
            global::Reflect.setField(get, "Type", "Many");
            global::Reflect.setField(get, "Desc", ( HxTEXT.OneString(1403) + "<n>" ) + names.@join("<n>"));
            this.eventOut("HxTattooTurnAccept", "Tattoo", "TattooGet", get);
            this.eventOut("HxTattooGetShowClose", "Tattoo", "Show", null);
        }
        else
        {
            HxMessageManager.Notice(HxTEXT.OneString(1403) + names.@join(""), null);
            this.eventOut("HxTattooTurnAccept", "Tattoo", "RefreshOwns", this.own());
        }

        this.got = null;
    }

    // The tattoo frame (UITattooFrame: Click on a tattoo, ChangeExp from its Trans, Hide; UITattooFramePeople: a head).
    public virtual void packIn(string from, string name, object param)
    {
        if (( from == "UITattooFramePeople" ))
        {
            this.hero = global::haxe.lang.Runtime.toInt(param);
            this.headsOut();
        }
        else if (( name == "Click" ))
        {
            int index = global::haxe.lang.Runtime.toInt(global::Reflect.field(param, "Index"));
            object one = ((global::Array) (global::Reflect.field(this.state, "pack")) )[index];
            if (( this.chosen == null ))
            {
                this.tips(global::Std.@string(global::Reflect.field(one, "protoId")), global::haxe.lang.Runtime.toInt(global::Reflect.field(one, "num")), index);
                return ;
            }

            object id = global::Reflect.field(one, "id");
            if (!this.chosen.remove(id))
            {
                this.chosen.push(id);
            }

            object select = new haxe.lang.DynamicObject();
            global::Reflect.setField(select, "Index", index);
            global::Reflect.setField(select, "TurnStatus", ( this.chosen.indexOf(id, default(haxe.lang.Null<int>)) >= 0 ));
            global::Reflect.setField(select, "ChangeNum", this.chosen.length);
            this.eventOut("HxTattooFrameAccept", "TattooPack", "Select", select);
        }
        else if (( name == "ChangeExp" ))
        {
            // Trans on: the tattoos are chosen by clicks; off: the chosen ones are converted (none chosen: nothing is).
            if (global::haxe.lang.Runtime.toBool(param))
            {
                this.chosen = new global::Array<object>();
            }
            else if (( ( this.chosen != null ) && ( this.chosen.length > 0 ) ))
            {
                HxMessageManager.send(HxMessageCode.U_TATTOO_CHANGE, ( "{\"ids\":\"" + this.chosen.@join("|") ) + "\"}");
            }

            if (!global::haxe.lang.Runtime.toBool(param))
            {
                this.chosen = null;
            }

            this.eventOut("HxTattooFrameAccept", "TattooPack", "ChangeExp", global::haxe.lang.Runtime.toBool(param));
        }
        else if (( name == "Hide" ))
        {
            this.chosen = null;
            this.eventOut("HxTattooFrameShowClose", "TattooPack", "Hide", null);
        }
    }

    // The shop (UITattooShop: Type with its tag, Buy or Tips of an item's place, Hide) and its buying page (UITattooShopInfo:
    // Sure with {Shop_ID, Shop_NUM}, Hide).
    public virtual void shopIn(string from, string name, object param)
    {
        if (( from == "UITattooShopInfo" ))
        {
            if (( name == "Sure" ))
            {
                int num = global::haxe.lang.Runtime.toInt(global::Reflect.field(param, "Shop_NUM"));
                object item = this.shopItem(global::Std.@string(global::Reflect.field(param, "Shop_ID")));
                if (( ( num * global::haxe.lang.Runtime.toInt(global::Reflect.field(item, "price")) ) > this.points() ))
                {
                    HxMessageManager.Notice(HxTEXT.OneString(1404), null);
                    return ;
                }

                HxMessageManager.send(HxMessageCode.U_TATTOO_BUY, ( ( ( ( ( "{\"id\":\"" + global::Std.@string(global::Reflect.field(item, "protoId")) ) + "\",\"num\":" ) + num ) + ",\"tag\":\"" ) + this.tag ) + "\"}");
            }
            else
            {
                this.eventOut("HxTattooShopInfo", "TattooShop", "Hide", null);
            }
        }
        else if (( name == "Type" ))
        {
            this.tag = global::haxe.lang.Runtime.toString(param);
            this.shopOut();
        }
        else if (( name == "Buy" ))
        {
            object item = this.shopList()[global::haxe.lang.Runtime.toInt(param)];
            int price = global::haxe.lang.Runtime.toInt(global::Reflect.field(item, "price"));
            haxe.lang.DynamicObject t = this.tattoo(global::Std.@string(global::Reflect.field(item, "protoId")), 1, 0);
            object info = new haxe.lang.DynamicObject();
            global::Reflect.setField(info, "Max", ( this.points() / price ));
            global::Reflect.setField(info, "Index", param);
            global::Reflect.setField(info, "Id", global::Reflect.field(item, "protoId"));
            global::Reflect.setField(info, "Map", global::Reflect.field(t, "Map"));
            global::Reflect.setField(info, "Name", ( HxConstant.getLabelColorbyIndex(global::haxe.lang.Runtime.toInt(global::Reflect.field(t, "QualityIndex"))) + global::haxe.lang.Runtime.toString(global::Reflect.field(t, "Name")) ));
            global::Reflect.setField(info, "NeedActivate", !global::haxe.lang.Runtime.toBool(global::Reflect.field(item, "active")));
            global::Reflect.setField(info, "Point", price);
            global::Reflect.setField(info, "Type", HxTEXT.OneString(( (this.tag == "GOLD_POINT") ? (1405) : (1406) )));
            this.eventOut("HxTattooShopInfo", "TattooShop", "Init", info);
            this.eventOut("HxTattooShopInfo", "TattooShop", "Show", null);
        }
        else if (( name == "Tips" ))
        {
            this.tips(global::Std.@string(global::Reflect.field(this.shopList()[global::haxe.lang.Runtime.toInt(param)], "protoId")), 1, global::haxe.lang.Runtime.toInt(param));
        }
        else if (( name == "Hide" ))
        {
            this.eventOut("HxTattooShop_Show_Hide", "TattooShop", "Hide", null);
        }
    }

    // The answers of 1401 to 1404: their fields go over the state, and the open screens show it.
    public virtual void D_Tattoo(object _v, object code)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        object content = global::Reflect.field(_v, "content");
        if (( this.state == null ))
        {
            this.state = new haxe.lang.DynamicObject();
        }

        global::Array<object> keys = global::Reflect.fields(content);
        for (int i = 0; i < keys.length; i++)
        {
            global::Reflect.setField(this.state, global::haxe.lang.Runtime.toString(keys[i]), global::Reflect.field(content, global::haxe.lang.Runtime.toString(keys[i])));
        }

        if (( global::Reflect.field(content, "purse") != null ))
        {
            HxRoleUser.instance().refreshPurse(global::Reflect.field(content, "purse"));
        }

        if (global::haxe.lang.Runtime.eq(code, HxMessageCode.D_TATTOO))
        {
            this.eventOut("HxTattooTurnAccept", "Tattoo", "TattooInit", this.initData());
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_TATTOO_TURN))
        {
            this.got = ((global::Array) (global::Reflect.field(content, "got")) );
            object start = new haxe.lang.DynamicObject();
            global::Reflect.setField(start, "Index", global::Reflect.field(this.got[( this.got.length - 1 )], "index"));
            global::Reflect.setField(start, "Type", global::Reflect.field(this.state, "type"));
            this.eventOut("HxTattooTurnAccept", "Tattoo", "TattooStart", start);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_TATTOO_BUY))
        {
            this.eventOut("HxTattooShopInfo", "TattooShop", "Hide", null);
            this.shopOut();
            this.eventOut("HxTattooTurnAccept", "Tattoo", "RefreshOwns", this.own());
            HxMessageManager.Notice(HxTEXT.OneString(1407), null);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_TATTOO_CHANGE))
        {
            this.packOut();
            HxMessageManager.Notice(HxTEXT.OneString(1408) + global::Std.@string(global::Reflect.field(content, "power")), null);
        }
    }

    // The turn window's Init: {RouletteTips, Own, Take, LeftBtn, RightBtn, Type, Tattoo: the wheel's tattoos}. Nothing in
    // the first commit posts the type arrows' clicks: they stay hidden.
    public virtual object initData()
    {
        global::Array wheel = ((global::Array) (global::Reflect.field(this.state, "wheel")) );
        global::Array<object> tattoos = new global::Array<object>();
        for (int i = 0; i < wheel.length; i++)
        {
            tattoos.push(this.tattoo(global::Std.@string(wheel[i]), 1, i));
        }

        object init = new haxe.lang.DynamicObject();
        global::Reflect.setField(init, "RouletteTips", HxTEXT.OneString(1401));
        global::Reflect.setField(init, "Own", this.own());
        global::Reflect.setField(init, "Take", HxTEXT.OneString(1409) + global::Std.@string(global::Reflect.field(this.state, "take")));
        global::Reflect.setField(init, "LeftBtn", false);
        global::Reflect.setField(init, "RightBtn", false);
        global::Reflect.setField(init, "Type", global::Reflect.field(this.state, "type"));
        global::Reflect.setField(init, "Tattoo", tattoos);
        return init;
    }

    // The role's purse and points: {Gold (diamonds), Copper, Points}.
    public virtual object own()
    {
        object p = global::Reflect.field(this.state, "points");
        object own = new haxe.lang.DynamicObject();
        global::Reflect.setField(own, "Gold", HxRoleUser.instance().money);
        global::Reflect.setField(own, "Copper", HxRoleUser.instance().gold);
        global::Reflect.setField(own, "Points", ( ( ( ( HxTEXT.OneString(1405) + global::Std.@string(global::Reflect.field(p, "GOLD_POINT")) ) + "  " ) + HxTEXT.OneString(1406) ) + global::Std.@string(global::Reflect.field(p, "COPPER_POINT")) ));
        return own;
    }

    // A tattoo as the screens show it: {Index, SampleId, Name, Quality (its colour), QualityIndex, Num, Map}.
    public virtual haxe.lang.DynamicObject tattoo(string protoId, int num, int index)
    {
        object so = HxDataManager.instance().getItemSO(protoId);
        haxe.lang.DynamicObject t = new haxe.lang.DynamicObject();
        global::Reflect.setField(t, "Index", index);
        global::Reflect.setField(t, "SampleId", protoId);
        global::Reflect.setField(t, "Name", global::Reflect.field(so, "name"));
        global::Reflect.setField(t, "Quality", HxConstant.getEColorbyIndex(global::haxe.lang.Runtime.toInt(global::Reflect.field(so, "quality"))));
        global::Reflect.setField(t, "QualityIndex", global::Reflect.field(so, "quality"));
        global::Reflect.setField(t, "Num", num);
        global::Reflect.setField(t, "Map", global::haxe.Json.parse(global::haxe.lang.Runtime.toString(global::Reflect.field(so, "point"))));
        return t;
    }

    // A tattoo's description box.
    public virtual void tips(string protoId, int num, int index)
    {
        Hx_Goods_Goods g = new Hx_Goods_Goods();
        g.id = protoId;
        g.protoId = protoId;
        g.proto = HxDataManager.instance().getItemSO(protoId);
        g.amount = num;
        HxDes.CreateTips(g, new haxe.lang.Null<int>(index, true), "Tattoo");
    }

    // The frame's heads (the lineup, the chosen hero) for the people list.
    public virtual void headsOut()
    {
        this.eventOut("HxPeoplePropertyPeople", "TattooPack", "SelectInit", HxPeopleProperty.getHerosSample(new haxe.lang.Null<int>(this.hero, true), Hx_Hero_HeroManager.instance().getLineUpHerosAll(), null));
    }

    // The frame's pages: {Pages, Empty: an empty place's picture, Tattoo: the pack [{... Level, Activate, TurnStatus, WearAble}]}.
    public virtual void packOut()
    {
        global::Array pack = ((global::Array) (global::Reflect.field(this.state, "pack")) );
        global::Array<object> list = new global::Array<object>();
        for (int i = 0; i < pack.length; i++)
        {
            haxe.lang.DynamicObject t = this.tattoo(global::Std.@string(global::Reflect.field(pack[i], "protoId")), global::haxe.lang.Runtime.toInt(global::Reflect.field(pack[i], "num")), i);
            global::Reflect.setField(t, "Level", global::Reflect.field(pack[i], "level"));
            global::Reflect.setField(t, "Activate", global::Reflect.field(pack[i], "activate"));
            global::Reflect.setField(t, "TurnStatus", false);
            global::Reflect.setField(t, "WearAble", global::Reflect.field(pack[i], "wear"));
            list.push(t);
        }

        object init = new haxe.lang.DynamicObject();
        global::Reflect.setField(init, "Pages", ( (pack.length == 0) ? (1) : (( ( pack.length + 19 ) / 20 )) ));
        global::Reflect.setField(init, "Empty", Hx_Goods_Goods.getEmpty());
        global::Reflect.setField(init, "Tattoo", list);
        this.eventOut("HxTattooFrameAccept", "TattooPack", "TattooInit", init);
    }

    // The shop's list for its tag: {List [{Index, Name, Quality, Points: the price, Level: its level or NoActive, Map}],
    // CurTag, Points: the tag's points, Length: the places of the longest list}.
    public virtual void shopOut()
    {
        global::Array items = this.shopList();
        global::Array<object> list = new global::Array<object>();
        for (int i = 0; i < items.length; i++)
        {
            haxe.lang.DynamicObject t = this.tattoo(global::Std.@string(global::Reflect.field(items[i], "protoId")), 1, i);
            global::Reflect.setField(t, "Points", global::Reflect.field(items[i], "price"));
            global::Reflect.setField(t, "Level", ( (global::haxe.lang.Runtime.toBool(global::Reflect.field(items[i], "active"))) ? (global::Reflect.field(items[i], "level")) : ("NoActive") ));
            list.push(t);
        }

        object shop = global::Reflect.field(this.state, "shop");
        object init = new haxe.lang.DynamicObject();
        global::Reflect.setField(init, "List", list);
        global::Reflect.setField(init, "CurTag", this.tag);
        global::Reflect.setField(init, "Points", this.points());
        global::Reflect.setField(init, "Length", System.Math.Max(((global::Array) (global::Reflect.field(shop, "GOLD_POINT")) ).length, ((global::Array) (global::Reflect.field(shop, "COPPER_POINT")) ).length));
        this.eventOut("HxTattooShop", "TattooShop", "Init", init);
    }

    public virtual global::Array shopList()
    {
        return ((global::Array) (global::Reflect.field(global::Reflect.field(this.state, "shop"), this.tag)) );
    }

    public virtual object shopItem(string protoId)
    {
        global::Array items = this.shopList();
        for (int i = 0; i < items.length; i++)
        {
            if (( global::Std.@string(global::Reflect.field(items[i], "protoId")) == protoId ))
            {
                return items[i];
            }
        }

        return null;
    }

    // The points of the shop's tag.
    public virtual int points()
    {
        return global::haxe.lang.Runtime.toInt(global::Reflect.field(global::Reflect.field(this.state, "points"), this.tag));
    }

    public virtual void eventOut(string from, string node, string thingsName, object param)
    {
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{from, node, "click", param, thingsName}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }
}
