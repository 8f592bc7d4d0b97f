/*
 * Keeps one shared record of the role's gems and drives the gem window from it. The first MenuOpen
 * only asks the server for gems, and D_Gems stores the answer and calls MenuOpen again, which then
 * creates the window. UICreated resets the chosen hero, equip and selling state and pushes the
 * window's samples through eventOut. event_in turns screen events into choices or requests. Inlay,
 * take-off and sale requests remember what was asked in asked, askedLoc, askedEquip and
 * selling_ids, and D_Changed applies that to the local gems only after a zero code, then redraws.
 * A gem's place is held by its equipId and loc fields.
 */
using System;
using haxe.lang;

// The gem inlay (the GemInlaid window, whose screens send EventNode GemPanel): the main menu opens it. The role's gems
// come from the game server once (3201: {id, protoId (sh_item), level, perfect, props (texts), equipId ("" in the
// bag), loc (its hole of the equip's 8)}); the window shows the lineup's heroes, the chosen one's equips, the chosen
// equip's gems and the gems in the bag. A bag gem clicked (or dragged to the centre) is inlaid in the equip's first
// free hole (3202), an inlaid one clicked (or dragged out) is taken off (3203); while selling, a click chooses a gem
// and the sell button again sells the chosen ones (3204). Its buttons open the chosen hero's check-equip window and
// the gem wash (HxGemSuccinct).
public class HxGemPanel : haxe.lang.HxObject
{
    public HxGemPanel()
    {
        HxGemPanel.__hx_ctor(this);
    }

    public HxGemPanel(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxGemPanel __temp_me1)
    {
    }

    /// <summary>
    /// Created lazily on first call; every caller shares this one object, so the gems and choices
    /// persist between openings of the window.
    /// </summary>
    public static HxGemPanel instance()
    {
        if ((HxGemPanel.m_instance == null))
        {
            HxGemPanel.m_instance = new HxGemPanel();
        }

        return HxGemPanel.m_instance;
    }

    public static HxGemPanel m_instance;

    /// <summary>
    /// eventOut calls event_out on this object for every sample sent to the screens.
    /// </summary>
    public object root;

    // The server's gems (each also "sell": chosen to sell), the bag's capacity and a gold wash's price.
    public global::Array gems;

    public int capacity;

    public int washGold;

    // The heroes shown, the chosen one (1-based) and its chosen equip (index in equipsOf); selling or not.
    public global::Array heros;

    /// <summary>
    /// HeroClick accepts only 1..heros.length; equipsOf reads heros[hero - 1].
    /// </summary>
    public int hero;

    /// <summary>
    /// EquipClick stores any number here unchecked; chosenEquip yields null when it is out of
    /// range, and then no gems are listed or inlaid.
    /// </summary>
    public int equip;

    public bool selling;

    // The gem asked to inlay and its hole, or to take off, or the ids asked to sell, until the answer.
    public object asked;

    public int askedLoc;

    private string askedEquip;

    public global::Array<object> selling_ids;

    public virtual void MenuOpen()
    {
        // Null means never fetched. The answer reaches D_Gems, which calls MenuOpen again with
        // gems set, so the window opens on that second pass.
        if (( this.gems == null ))
        {
            HxMessageManager.send(HxMessageCode.D_GET_GEM, "{}");
            return ;
        }

        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_GemPanel) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    // The gems' answer: then the window opens.
    public virtual void D_Gems(object _v)
    {
        // A refused answer stores nothing and opens nothing; gems stays null, so the next MenuOpen
        // asks again.
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        object content = global::Reflect.field(_v, "content");
        this.gems = ((global::Array) (global::Reflect.field(content, "gems")) );
        this.capacity = global::haxe.lang.Runtime.toInt(global::Reflect.field(content, "capacity"));
        this.washGold = global::haxe.lang.Runtime.toInt(global::Reflect.field(content, "washGold"));
        // The server's list replaces any earlier one whole, so old sell marks go with it;
        // UICreated adds them back as false.
        this.MenuOpen();
    }

    public virtual void UICreated(object Mark)
    {
        // Every window creation starts from the first hero, its first equip and no sale, with all
        // marks cleared.
        this.heros = Hx_Hero_HeroManager.instance().getLineUpHerosAll();
        this.hero = 1;
        this.equip = 0;
        this.selling = false;
        for (int i = 0; i < this.gems.length; i++)
        {
            global::Reflect.setField(this.gems[i], "sell", false);
        }

        // Order of pushes: show the window, then the five heads, then the equips with the chosen
        // equip's gems, then bag page 1.
        this.eventOut("HxGemInlaidShowHide", "Show", null);
        this.eventOut("HxGemInlaid", "Hero", this.heroSample());
        this.equipOut();
        this.packOut(1);
    }

    public virtual void event_in(object _v)
    {
        string name = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true));
        object param = global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true);
        if (( name == "HeroClick" ))
        {
            // An index out of range is ignored and the last choice stays. A valid one resets the
            // equip to 0, since the new hero's equip list differs.
            int index = global::haxe.lang.Runtime.toInt(param);
            if (( ( index >= 1 ) && ( index <= this.heros.length ) ))
            {
                this.hero = index;
                this.equip = 0;
                this.equipOut();
            }
        }
        else if (( name == "EquipClick" ))
        {
            this.equip = global::haxe.lang.Runtime.toInt(param);
            this.eventOut("HxGemInlaid", "GemEquip", this.gemEquipSample());
        }
        else if (( ( name == "RightClick" ) || ( name == "CenterClick" ) || ( name == "Wear" ) || ( name == "TakeOff" ) ))
        {
            // Index is the gem's position in gems, as gemSample gave it, for bag and inlaid gems
            // alike; an empty place or bad index gives null.
            object gem = this.gemAt(global::haxe.lang.Runtime.toInt(global::Reflect.field(param, "Index")));
            // While selling, a click on a gem toggles its mark instead of inlaying or taking off;
            // Wear and TakeOff still act as usual.
            if (( this.selling && ( name == "RightClick" || name == "CenterClick" ) ))
            {
                if (( gem != null ))
                {
                    global::Reflect.setField(gem, "sell", !(global::haxe.lang.Runtime.toBool(global::Reflect.field(gem, "sell"))));
                    object one = new haxe.lang.DynamicObject();
                    global::Reflect.setField(one, "Index", global::Reflect.field(param, "Index"));
                    global::Reflect.setField(one, "SellStatus", global::Reflect.field(gem, "sell"));
                    this.eventOut("HxGemSell", "SellSelect", one);
                }
            }
            else if (( name == "RightClick" || name == "Wear" ))
            {
                // inlay itself rejects a null gem or one already inlaid, with a notice.
                this.inlay(gem);
            }
            else if (( ( gem != null ) && !(HxGemPanel.inBag(gem)) ))
            {
                this.asked = gem;
                HxMessageManager.send(HxMessageCode.U_GEM_TAKEOFF, ( "{\"gemId\":\"" + global::Std.@string(global::Reflect.field(gem, "id")) ) + "\"}");
            }
        }
        else if (( name == "SellBtn" ))
        {
            this.sellBtn();
        }
        else if (( name == "CheckEquipInfo" ))
        {
            HxCheckEquip.instance().open(this.heros, this.hero, this.gems, HxPeopleProperty.instance().heroTitleList);
        }
        else if (( ( name == "Succinct" ) || ( name == "Hide" ) ))
        {
            // Both hide the window; Succinct then opens the gem wash.
            this.eventOut("HxGemInlaidShowHide", "Hide", null);
            if (( name == "Succinct" ))
            {
                HxGemSuccinct.instance().open();
            }
        }
    }

    // No gem (an empty place of the bag) shows its tip; an equip of 8 gems too.
    public virtual void inlay(object gem)
    {
        Hx_Equip e = this.chosenEquip();
        // The gem is checked before the equip, so a bad gem shows its notice even when no equip is
        // chosen.
        if (( ( gem == null ) || !(HxGemPanel.inBag(gem)) ))
        {
            HxMessageManager.Notice(HxTEXT.OneString(3201), null);
            return ;
        }

        if (( e == null ))
        {
            return ;
        }

        // Finds the lowest free hole: with holes 0 and 1 filled and 2 empty, loc stops at 2. Each
        // step scans all gems through gemIn.
        int loc = 0;
        while (( ( loc < 8 ) && ( this.gemIn(e.id, loc) != null ) ))
        {
            loc++;
        }

        // All eight holes are taken: only the notice, no request.
        if (( loc == 8 ))
        {
            HxMessageManager.Notice(HxTEXT.OneString(3202), null);
            return ;
        }

        // Only one request is remembered at a time; D_Changed applies its answer to whatever these
        // fields hold when it arrives.
        this.asked = gem;
        this.askedLoc = loc;
        this.askedEquip = e.id;
        // Built by hand as text, for example {"gemId":"g7","equipId":"e3","loc":2}; loc is a bare
        // number.
        HxMessageManager.send(HxMessageCode.U_GEM_INLAY, ( ( ( ( ( "{\"gemId\":\"" + global::Std.@string(global::Reflect.field(gem, "id")) ) + "\",\"equipId\":\"" ) + e.id ) + "\",\"loc\":" ) + loc ) + "}");
    }

    // The first press shows the sell marks; the second sells the chosen gems (none: nothing asked) and hides them.
    public virtual void sellBtn()
    {
        // Each press flips the mode: turning it on only shows the marks; turning it off sells.
        this.selling = !(this.selling);
        if (this.selling)
        {
            this.eventOut("HxGemSell", "Show", null);
            return ;
        }

        // Marks are cleared here, before the answer, so a refused sale leaves the gems unmarked.
        this.selling_ids = new global::Array<object>();
        for (int i = 0; i < this.gems.length; i++)
        {
            if (global::haxe.lang.Runtime.toBool(global::Reflect.field(this.gems[i], "sell")))
            {
                this.selling_ids.push(global::Reflect.field(this.gems[i], "id"));
                global::Reflect.setField(this.gems[i], "sell", false);
            }
        }

        this.eventOut("HxGemSell", "Hide", null);
        // With no gem marked the marks are just hidden and nothing is sent.
        if (( this.selling_ids.length > 0 ))
        {
            HxMessageManager.send(HxMessageCode.U_GEM_SELL, ( "{\"ids\":" + global::haxe.Json.stringify(this.selling_ids) ) + "}");
        }
    }

    // The inlay's, the take-off's and the sale's answers: the gem's place changes, the sold ones go (the purse paid).
    public virtual void D_Changed(object _v, string code)
    {
        // A refused answer changes nothing locally and redraws nothing.
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        // Any code other than inlay and take-off is treated as the sale's answer.
        if (( code == HxMessageCode.U_GEM_INLAY ))
        {
            // The local record is updated to match the server rather than fetched again.
            global::Reflect.setField(this.asked, "equipId", this.askedEquip);
            global::Reflect.setField(this.asked, "loc", this.askedLoc);
        }
        else if (( code == HxMessageCode.U_GEM_TAKEOFF ))
        {
            // Only equipId is cleared; the old loc stays, and inBag looks at equipId alone.
            global::Reflect.setField(this.asked, "equipId", "");
        }
        else
        {
            // Keeps the gems whose id was not sold, in order, so later gems' Index values shift;
            // the redraw below sends the new ones.
            global::Array<object> left = new global::Array<object>();
            for (int i = 0; i < this.gems.length; i++)
            {
                if (( this.selling_ids.indexOf(global::Reflect.field(this.gems[i], "id"), default(haxe.lang.Null<int>)) == -1 ))
                {
                    left.push(this.gems[i]);
                }
            }

            this.gems = left;
            HxRoleUser.instance().refreshPurse(global::Reflect.field(global::Reflect.field(_v, "content"), "purse"));
        }

        // The bag is always redrawn at page 1.
        this.eventOut("HxGemInlaid", "GemEquip", this.gemEquipSample());
        this.packOut(1);
    }

    // The five heads: {Info: [{Name, StrengthenLevel, Quality, Career}], ImagePoint (1945: no hero), DestinyOpen}.
    public virtual object heroSample()
    {
        global::Array<object> info = new global::Array<object>();
        global::Array<object> points = new global::Array<object>();
        // Always five slots: heroes past the fifth are not shown, and missing ones get an empty
        // name, level 0, White and the fixed point.
        for (int i = 0; i < 5; i++)
        {
            object one = new haxe.lang.DynamicObject();
            object point = new haxe.lang.DynamicObject();
            global::Reflect.setField(point, "X", 1945);
            global::Reflect.setField(point, "Y", 1945);
            global::Reflect.setField(one, "Name", "");
            global::Reflect.setField(one, "StrengthenLevel", 0);
            global::Reflect.setField(one, "Quality", "White");
            global::Reflect.setField(one, "Career", "");
            if (( i < this.heros.length ))
            {
                Hx_Hero_HeroModel model = ((Hx_Hero_Hero) (this.heros[i]) ).hmodel;
                global::Reflect.setField(one, "Name", model.getallName());
                global::Reflect.setField(one, "StrengthenLevel", model.strengthenPro);
                global::Reflect.setField(one, "Quality", HxConstant.getEColorbyIndex(model.getQuality()));
                global::Reflect.setField(one, "Career", HxConstant.getCareerbyIndex(global::haxe.lang.Runtime.toInt(model.getCareer())));
                point = global::haxe.Json.parse(global::haxe.lang.Runtime.toString(global::Reflect.field(model.so, "point")));
            }

            info.push(one);
            points.push(point);
        }

        object sample = new haxe.lang.DynamicObject();
        global::Reflect.setField(sample, "Info", info);
        global::Reflect.setField(sample, "ImagePoint", points);
        global::Reflect.setField(sample, "DestinyOpen", HxMainMenu.CheckOpen("tianming,58", new haxe.lang.Null<bool>(false, true), default(haxe.lang.Null<int>)));
        return sample;
    }

    // The chosen hero's equips (by slot, the worn ones) {Id, Level, Index, HeadPoint}, then the first one's gems.
    public virtual void equipOut()
    {
        global::Array<object> list = new global::Array<object>();
        global::Array equips = this.equipsOf(this.hero);
        for (int i = 0; i < equips.length; i++)
        {
            Hx_Equip e = ((Hx_Equip) (equips[i]) );
            object one = new haxe.lang.DynamicObject();
            // Id and Index are both the position in equipsOf, not the equip's id; EquipClick sends
            // that position back.
            global::Reflect.setField(one, "Id", i);
            global::Reflect.setField(one, "Level", e.strenthLevel);
            global::Reflect.setField(one, "Index", i);
            global::Reflect.setField(one, "HeadPoint", e.getPoint());
            list.push(one);
        }

        object sample = new haxe.lang.DynamicObject();
        global::Reflect.setField(sample, "Equip", list);
        this.eventOut("HxGemInlaid", "Equip", sample);
        this.eventOut("HxGemInlaid", "GemEquip", this.gemEquipSample());
    }

    public virtual global::Array equipsOf(int index)
    {
        global::Array<object> list = new global::Array<object>();
        Hx_Hero_HeroModel model = ((Hx_Hero_Hero) (this.heros[( index - 1 )]) ).hmodel;
        // Walks the six screen slots through UILocToEquipCode and skips empty ones, so positions
        // close up: with slot 1 empty, the equip in slot 2 gets position 1.
        for (int loc = 0; loc < 6; loc++)
        {
            object e = model.equipList()[HxConstant.UILocToEquipCode(loc)];
            if (( e != null ))
            {
                list.push(e);
            }
        }

        return list;
    }

    public virtual Hx_Equip chosenEquip()
    {
        global::Array equips = this.equipsOf(this.hero);
        // Null when the hero wears nothing or the chosen position is out of range.
        return ( (( ( this.equip >= 0 ) && ( this.equip < equips.length ) )) ? (((Hx_Equip) (equips[this.equip]) )) : (null) );
    }

    // The chosen equip's gems {Loc, Index, HeadPoint, Property, IsPerfect, Level}.
    public virtual object gemEquipSample()
    {
        global::Array<object> list = new global::Array<object>();
        Hx_Equip e = this.chosenEquip();
        for (int i = 0; i < this.gems.length; i++)
        {
            // Inlaid gems are matched to the equip by comparing equipId as text with the equip's
            // id.
            if (( ( e != null ) && ( global::Std.@string(global::Reflect.field(this.gems[i], "equipId")) == e.id ) ))
            {
                object one = this.gemSample(i);
                global::Reflect.setField(one, "Loc", global::Reflect.field(this.gems[i], "loc"));
                list.push(one);
            }
        }

        object sample = new haxe.lang.DynamicObject();
        global::Reflect.setField(sample, "Gems", list);
        return sample;
    }

    // The bag's gems {Property, HeadPoint, SellStatus, Level, IsPerfect, Index}, on the page.
    public virtual void packOut(int page)
    {
        global::Array<object> list = new global::Array<object>();
        for (int i = 0; i < this.gems.length; i++)
        {
            // Every bag gem is listed whatever the page; page is only passed on as CurPage.
            if (HxGemPanel.inBag(this.gems[i]))
            {
                object one = this.gemSample(i);
                global::Reflect.setField(one, "SellStatus", global::haxe.lang.Runtime.toBool(global::Reflect.field(this.gems[i], "sell")));
                list.push(one);
            }
        }

        object sample = new haxe.lang.DynamicObject();
        global::Reflect.setField(sample, "Gems", list);
        global::Reflect.setField(sample, "CurPage", page);
        global::Reflect.setField(sample, "EmptyUV", Hx_Goods_Goods.getEmpty());
        global::Reflect.setField(sample, "Capacity", this.capacity);
        this.eventOut("HxGemInlaid", "GemPack", sample);
    }

    // A gem as the screens show it: its place in the gems (Index), icon, first property, level, perfect or not.
    public virtual object gemSample(int index)
    {
        object gem = this.gems[index];
        object one = new haxe.lang.DynamicObject();
        global::Reflect.setField(one, "Index", index);
        global::Reflect.setField(one, "HeadPoint", global::haxe.Json.parse(global::haxe.lang.Runtime.toString(global::Reflect.field(HxDataManager.instance().getItemSO(global::Std.@string(global::Reflect.field(gem, "protoId"))), "point"))));
        // Only the first of the gem's property texts is shown.
        global::Reflect.setField(one, "Property", ((global::Array) (global::Reflect.field(gem, "props")) )[0]);
        global::Reflect.setField(one, "IsPerfect", global::haxe.lang.Runtime.toBool(global::Reflect.field(gem, "perfect")));
        global::Reflect.setField(one, "Level", global::Reflect.field(gem, "level"));
        return one;
    }

    public virtual object gemAt(int index)
    {
        return ( (( ( index >= 0 ) && ( index < this.gems.length ) )) ? (this.gems[index]) : (null) );
    }

    public virtual object gemIn(string equipId, int loc)
    {
        for (int i = 0; i < this.gems.length; i++)
        {
            // The first gem found in that equip and hole is returned; null marks the hole free for
            // inlay.
            if (( ( global::Std.@string(global::Reflect.field(this.gems[i], "equipId")) == equipId ) && ( global::haxe.lang.Runtime.toInt(global::Reflect.field(this.gems[i], "loc")) == loc ) ))
            {
                return this.gems[i];
            }
        }

        return null;
    }

    public static bool inBag(object gem)
    {
        return ( global::Std.@string(global::Reflect.field(gem, "equipId")) == "" );
    }

    public virtual void eventOut(string from, string thingsName, object param)
    {
        // Every event goes out with the given from, thingsName and param, with EventNode
        // "GemPanel" and type "click".
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{from, "GemPanel", "click", param, thingsName}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }
}
