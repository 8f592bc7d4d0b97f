/*
 * Drives the quality-upgrade page as one shared instance between the page's events and the game
 * server. MenuOpen asks for the info, and D_GetInfo stores it, pushes the built page and shows it.
 * event_in checks the ticked items and the purse before upgrade sends the request. D_LvUp applies
 * the answer to the bag, the info and the purse, then pushes the page again with a result tip. The
 * info field must be loaded before any event that reads the bag, since good and pageInfo find
 * items through it; ticks carries the choice from the tick event to the answer.
 */
using System;
using haxe.lang;

// The role's quality upgrade (资质提升): the page in the people property window (Qualification_Upgrade), opened by
// its button (Menu, UIPersonQualityLvUp, Show). The game server holds the quality, its success rate and the two
// items (the quality item, bought with diamonds when the bag has none, and the protection item); the page's ticks
// choose which the upgrade uses.
public class HxPersonQualityLvUp : haxe.lang.HxObject
{
    public HxPersonQualityLvUp()
    {
        HxPersonQualityLvUp.__hx_ctor(this);
    }

    public HxPersonQualityLvUp(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxPersonQualityLvUp __temp_me1)
    {
    }

    public static HxPersonQualityLvUp instance()
    {
        if ((HxPersonQualityLvUp.m_instance == null))
        {
            HxPersonQualityLvUp.m_instance = new HxPersonQualityLvUp();
        }

        return HxPersonQualityLvUp.m_instance;
    }

    public static HxPersonQualityLvUp m_instance;

    /// <summary>
    /// The screen-side object whose event_out receives every message this class sends.
    /// </summary>
    public object root;

    // The server's answer of 5801 / 5802: {quality, successRate, item, protectItem, price}.
    public object info;

    // The page's ticks of the last upgrade: {Qualification, Protection}.
    public object ticks;

    public virtual void MenuOpen()
    {
        // This only asks; the page is shown later by D_GetInfo when a zero-code answer arrives, so
        // a failed answer leaves the page closed.
        HxMessageManager.send(HxMessageCode.D_GET_QUALITY, "{}");
    }

    public virtual void event_in(object _v)
    {
        object name = global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
        object param = global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true);
        if (global::haxe.lang.Runtime.eq(name, "Hide"))
        {
            this.eventOut("HxPersonQualityLvUpShowClose", "Hide", null);
        }
        else if (global::haxe.lang.Runtime.eq(name, "Explain"))
        {
            // The param is the item id the page asks about, and that item's name and description
            // go to the tip window.
            object item = HxDataManager.instance().getItemSO(global::Std.@string(param));
            this.eventOut("HxQualityUpgradeTip", "Msg", new global::Array<object>(new object[]{global::Reflect.field(item, "name"), global::Reflect.field(item, "des")}));
        }
        else if (global::haxe.lang.Runtime.eq(name, "QualityLvUp"))
        {
            // The ticks are kept even when a check below stops the upgrade, so a later Money event
            // sends this same choice.
            this.ticks = param;
            // Protection is checked first: with both ticked and no protection item, text 5801 is
            // noticed and nothing is sent, even if the quality item is missing too.
            if (( global::haxe.lang.Runtime.toBool(global::Reflect.field(param, "Protection")) && ( this.good("protectItem").amount < 1 ) ))
            {
                HxMessageManager.Notice(HxTEXT.OneString(5801), null);
            }
            else if (( global::haxe.lang.Runtime.toBool(global::Reflect.field(param, "Qualification")) && ( this.good("item").amount < 1 ) ))
            {
                // A missing quality item does not stop the upgrade; instead the tip offers to pay,
                // with $X$ replaced by the info's price, e.g. a price of 20 puts 20 in the text.
                this.eventOut("HxQualityUpgradeTip", "MsgGold", HxTEXT.OneString(5802).Replace("$X$", global::Std.@string(global::Reflect.field(this.info, "price"))));
            }
            else
            {
                // Every ticked item is in the bag here, so the server is asked without paying.
                this.upgrade(false);
            }
        }
        else if (global::haxe.lang.Runtime.eq(name, "Money"))
        {
            // The role's money must be at least the price: money 20 and price 20 go on to
            // upgrade(true), while money 19 shows text 5803.
            if (( HxRoleUser.instance().money < global::haxe.lang.Runtime.toInt(global::Reflect.field(this.info, "price")) ))
            {
                HxMessageManager.Notice(HxTEXT.OneString(5803), null);
                return ;
            }

            this.upgrade(true);
        }
    }

    // gold: the quality item is bought with diamonds.
    public virtual void upgrade(bool gold)
    {
        // The JSON is built by hand, and each tick goes through Json.stringify, e.g.
        // {"qualification":true,"protection":false,"gold":true}.
        HxMessageManager.send(HxMessageCode.U_QUALITY_LVUP, ( ( ( ( "{\"qualification\":" + global::haxe.Json.stringify(global::Reflect.field(this.ticks, "Qualification")) ) + ",\"protection\":" ) + global::haxe.Json.stringify(global::Reflect.field(this.ticks, "Protection")) ) + ",\"gold\":" ) + global::haxe.Json.stringify(gold) + "}");
    }

    // The answer of 5801: the page's info, then the page shows.
    public virtual void D_GetInfo(object _v)
    {
        // A nonzero code drops the answer, so info keeps its old value and the page stays hidden.
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) == 0 ))
        {
            this.info = global::Reflect.field(_v, "content");
            this.eventOut("page_info_in", "GetAllInfo", this.pageInfo());
            this.eventOut("HxPersonQualityLvUpShowClose", "Show", null);
        }
    }

    // The answer of 5802 ({quality, successRate, success, purse}): the items used leave the bag, the page shows the result.
    public virtual void D_LvUp(object _v)
    {
        // On a nonzero code the bag counts and the info stay as they were.
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        object content = global::Reflect.field(_v, "content");
        // The quality item is taken only while one is counted, so an upgrade paid with gold, sent
        // when the bag had none, leaves the count at zero.
        if (( global::haxe.lang.Runtime.toBool(global::Reflect.field(this.ticks, "Qualification")) && ( this.good("item").amount > 0 ) ))
        {
            this.good("item").amount--;
        }

        if (global::haxe.lang.Runtime.toBool(global::Reflect.field(this.ticks, "Protection")))
        {
            this.good("protectItem").amount--;
        }

        // Only quality and successRate change here; the price and the item ids stay as the info
        // answer gave them.
        global::Reflect.setField(this.info, "quality", global::Reflect.field(content, "quality"));
        global::Reflect.setField(this.info, "successRate", global::Reflect.field(content, "successRate"));
        HxRoleUser.instance().refreshPurse(global::Reflect.field(content, "purse"));
        // pageInfo reads the updated info and bag counts, so the page shows the new quality, rate
        // and amounts next to the result.
        object page = this.pageInfo();
        object result = new haxe.lang.DynamicObject();
        global::Reflect.setField(result, "Tip", ( (global::haxe.lang.Runtime.toBool(global::Reflect.field(content, "success"))) ? ("Quality LvUp Succeed") : ("Quality LvUp Failed") ));
        global::Reflect.setField(page, "LvUpResult", result);
        this.eventOut("page_info_in", "QualityLvUp", page);
    }

    // {UserInfo: {Quality}, SuccessRate, QualityLvUpItem: {Id, Num, Price, Bmp, Btn}, QualityLvUpProtectItem: {Id, Num, Bmp, Btn}}
    public virtual object pageInfo()
    {
        object user = new haxe.lang.DynamicObject();
        global::Reflect.setField(user, "Quality", global::Reflect.field(this.info, "quality"));
        object page = new haxe.lang.DynamicObject();
        global::Reflect.setField(page, "UserInfo", user);
        global::Reflect.setField(page, "SuccessRate", global::Reflect.field(this.info, "successRate"));
        global::Reflect.setField(page, "QualityLvUpItem", this.itemInfo("item", "Qualification"));
        // The price is added onto the object after itemInfo builds it, so only the quality item
        // carries a Price.
        global::Reflect.setField(global::Reflect.field(page, "QualityLvUpItem"), "Price", global::Reflect.field(this.info, "price"));
        global::Reflect.setField(page, "QualityLvUpProtectItem", this.itemInfo("protectItem", "Protection"));
        return page;
    }

    public virtual object itemInfo(string key, string tick)
    {
        Hx_Goods_Goods g = this.good(key);
        object item = new haxe.lang.DynamicObject();
        global::Reflect.setField(item, "Id", g.protoId);
        global::Reflect.setField(item, "Num", g.amount);
        global::Reflect.setField(item, "Bmp", g.getPoint());
        // Before any tick event, ticks is null and both boxes show unticked; after one, they show
        // the last choice.
        global::Reflect.setField(item, "Btn", ( ( this.ticks != null ) && global::haxe.lang.Runtime.toBool(global::Reflect.field(this.ticks, tick)) ));
        return item;
    }

    // The bag's good of the info's item (key: item or protectItem).
    public virtual Hx_Goods_Goods good(string key)
    {
        // The lookup uses the id stored under key in info, so info must be loaded before this is
        // called.
        return ((Hx_Goods_Goods) (HxBagControl.instance().getGoodByProtoId(global::Std.@string(global::Reflect.field(this.info, key)))) );
    }

    public virtual void eventOut(string from, string thingsName, object param)
    {
        // The from, param and thingsName arguments land in the EventFrom, EventParam and
        // EventThingsName fields, the same ones event_in reads on the way in.
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{from, "PersonQualityLvUp", "click", param, thingsName}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }
}
