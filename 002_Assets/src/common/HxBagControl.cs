/*
 * Keeps the role's goods in one list, filled by the bag answer and then changed in place by gains,
 * uses, sales, take-offs and reels. It drives the bag window with its hero centre, the use pop-up
 * and the reel window. Each request goes out as JSON through send, and what it needs later (used,
 * takenOff, reelGold, the Select flags in samples) stays in a field until the matching D_ answer.
 * That answer returns on a nonzero code; otherwise it edits goods and redraws. Windows are made by
 * HxCreate with this object as Own; clicks come to event_in and updates leave through eventOut.
 */
using System;
using haxe.lang;

// The player's bag: the goods and equips the role holds (the game server's bag answer, D_GetBag), and its window.
public class HxBagControl : haxe.lang.HxObject
{
    public HxBagControl()
    {
        // The Haxe-style constructor only gives goods an empty list, so the lookups below work
        // before the first bag answer.
        HxBagControl.__hx_ctor(this);
    }

    public HxBagControl(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxBagControl __temp_me1)
    {
        __temp_me1.goods = new global::Array<object>();
    }

    /// <summary>
    /// Lazily made singleton; getEquips and the other windows reach the same bag through it.
    /// </summary>
    public static HxBagControl instance()
    {
        if ((HxBagControl.m_instance == null))
        {
            HxBagControl.m_instance = new HxBagControl();
        }

        return HxBagControl.m_instance;
    }

    public static HxBagControl m_instance;

    public object root;

    // Hx_Goods_Goods / Hx_Equip
    public global::Array<object> goods;

    // Asks the game server for the bag (after login); the answer comes to D_GetBag.
    public virtual void sendCodeGetBag()
    {
        // The JSON is built by concatenation with the role's userId quoted as a string.
        HxMessageManager.send(HxMessageCode.D_GET_BAG, ("{ \"playerId\":\"" + HxRoleUser.instance().userId) + "\"}");
    }

    // The bag answer: content is the list of the goods held ({id, protoId, amount, strenthLevel, goldLevel}).
    public virtual void D_GetBag(object _v)
    {
        // The whole list is replaced, not merged, and the code field is not checked here.
        global::Array list = ((global::Array) (global::Reflect.field(_v, "content")) );
        this.goods = new global::Array<object>();
        for (int i = 0; i < list.length; i++)
        {
            // Each entry becomes a good object through the parser; the list holds whatever
            // GetGoods returns, equips included.
            this.goods.push(Hx_Goods_GoodsParser.GetGoods(list[i]));
        }
    }

    /// <summary>
    /// Finds a held good by its own id, not its item id; returns null when none matches, which
    /// UseOpen and D_UseGoods then cast.
    /// </summary>
    public virtual object getGoodById(string id)
    {
        for (int i = 0; i < this.goods.length; i++)
        {
            if (( ((Hx_Goods_Goods) (this.goods[i]) ).id == id ))
            {
                return this.goods[i];
            }
        }

        return null;
    }

    // The bag's good of that item; one with amount 0 when the bag has none.
    public virtual object getGoodByProtoId(string protoId)
    {
        for (int i = 0; i < this.goods.length; i++)
        {
            if (( ((Hx_Goods_Goods) (this.goods[i]) ).protoId == protoId ))
            {
                return this.goods[i];
            }
        }

        // The fallback good is new and not pushed into goods, so callers such as gain must add it
        // themselves if it is to stay.
        return Hx_Goods_GoodsParser.GetGoods(protoId);
    }

    // A gain of the server's: the item's good (put in the bag when it has none) gets the amount.
    public virtual Hx_Goods_Goods gain(object entry)
    {
        Hx_Goods_Goods g = ((Hx_Goods_Goods) (this.getGoodByProtoId(global::Std.@string(global::Reflect.field(entry, "protoId")))) );
        // indexOf tells a held good from the fresh one getGoodByProtoId made, so a second gain of
        // the same item adds to one entry instead of duplicating it.
        if (( this.goods.indexOf(g, default(haxe.lang.Null<int>)) == -1 ))
        {
            this.goods.push(g);
        }

        // Amounts add up. For example, two gains of 3 and 2 for an item not held leave one entry
        // with 5.
        g.amount += global::haxe.lang.Runtime.toInt(global::Reflect.field(entry, "amount"));
        return g;
    }

    // The server's gains put in the bag; their names and amounts as a notice lists them (名x1，名x2).
    public virtual string gainAll(global::Array goods)
    {
        string names = "";
        // A null list skips the loop and yields an empty string.
        for (int i = 0; ( goods != null ) && ( i < goods.length ); i++)
        {
            Hx_Goods_Goods g = this.gain(goods[i]);
            // The full-width comma goes before every name but the first; the amount shown is the
            // entry's, not the new total in the bag.
            names = ( ( ( names + (( (( i > 0 )) ? ("，") : ("") )) ) + g.getName() ) + "x" ) + global::haxe.lang.Runtime.toInt(global::Reflect.field(goods[i], "amount"));
        }

        return names;
    }

    // The server's gains put in the bag, listed in the tip (获得：名x1，名x2).
    public virtual void gainTip(global::Array goods)
    {
        string names = this.gainAll(goods);
        // Nothing is noticed when there were no gains.
        if (( names != "" ))
        {
            HxMessageManager.Notice(HxTEXT.OneString(3404).Replace("$X$", names), null);
        }
    }

    // The equips in the bag.
    public static global::Array getEquips()
    {
        global::Array<object> equips = new global::Array<object>();
        // Reads the singleton's list, not an instance, so this static sees the same bag the window
        // shows.
        for (int i = 0; i < HxBagControl.instance().goods.length; i++)
        {
            if (( HxBagControl.instance().goods[i] is Hx_Equip ))
            {
                equips.push(HxBagControl.instance().goods[i]);
            }
        }

        return equips;
    }

    // Opens the bag window; param is what the window shows it with ({WinId, TattooState} of the window that opened it).
    public virtual void DO_OpenBag(object param)
    {
        object args = new haxe.lang.DynamicObject();
        // Own makes the created window call back this object's UICreated and event_in.
        global::Reflect.setField(args, "Own", this);
        global::Reflect.setField(args, "WinId", HxWinIds.WIN_Bag);
        global::Reflect.setField(args, "Param", param);
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
        // The reel window shares this controller, and its WinId is how its creation is told apart
        // from the bag's.
        if (global::haxe.lang.Runtime.eq(global::Reflect.field(Mark, "WinId"), HxWinIds.WIN_BagReel))
        {
            this.reelInit();
            this.eventOut("HxBagReelAccept", "BagReel", null, "Show");
            return ;
        }

        object show = global::Reflect.field(Mark, "Param");
        if (( show == null ))
        {
            // With no Param the window is shown with TattooState false.
            show = new haxe.lang.DynamicObject();
            global::Reflect.setField(show, "TattooState", false);
        }

        // Each opening starts on the All head with selling off, before goodsInit draws the list.
        this.head = "All";
        this.selling = false;
        this.goodsInit();
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{"HxBagFrameShowClose", "Bag", "click", show, "Show"}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
        // The heroes are read fresh at each opening; selectedIndex 1 is heros[0], so the centre
        // first shows the first lineup hero.
        this.heros = Hx_Hero_HeroManager.instance().getLineUpHerosAll();
        this.selectedIndex = 1;
        this.eventOut("HxBagFrameAccept", "Bag", HxPeopleProperty.getHerosSample(new haxe.lang.Null<int>(1, true), this.heros, null), "SelectInit");
        this.eventOut("HxBagFrameAccept", "Bag", HxBagControl.equipsSample(((Hx_Hero_Hero) (this.heros[0]) )), "EquipInit");
        this.eventOut("HxPeopleCenterShowClose", "Bag", null, "Show");
    }

    // The heroes by head beside the bag (the lineup's) and the chosen one (1-based), whose equips the centre shows.
    public global::Array heros;

    public int selectedIndex;

    // The centre (Common_People_Center_UI): the hero's six equips by slot ({Id, Level, IsDeify, HeadPoint, Combine}; an
    // empty slot {}), its name, level, colour and attributes.
    public static object equipsSample(Hx_Hero_Hero hero)
    {
        global::Array<object> equip = new global::Array<object>();
        for (int loc = 0; loc < 6; loc++)
        {
            // UI slot loc 0 to 5 is mapped to the equip code the hero's equip list is indexed by.
            Hx_Equip e = ((Hx_Equip) (hero.hmodel.equipList()[HxConstant.UILocToEquipCode(loc)]) );
            object one = new haxe.lang.DynamicObject();
            if (( e != null ))
            {
                global::Reflect.setField(one, "Id", e.id);
                global::Reflect.setField(one, "Level", e.strenthLevel);
                // Deify is a strengthen level above the equip's maximum force level.
                global::Reflect.setField(one, "IsDeify", ( e.strenthLevel > e.maxForceLevel() ));
                global::Reflect.setField(one, "HeadPoint", e.getPoint());
                global::Reflect.setField(one, "Combine", e.CombineAble());
            }

            // An empty slot still pushes an empty object, so Equip always has six entries in slot
            // order.
            equip.push(one);
        }

        object attr = hero.hmodel.getAttributes(default(haxe.lang.Null<bool>));
        object res = new haxe.lang.DynamicObject();
        global::Reflect.setField(res, "Equip", equip);
        global::Reflect.setField(res, "EmptyUV", Hx_Goods_Goods.getEmpty());
        global::Reflect.setField(res, "Name", hero.hmodel.getallName());
        global::Reflect.setField(res, "Level", hero.hmodel.getLevel());
        global::Reflect.setField(res, "Color", HxConstant.getEColorbyIndex(hero.getQuality()));
        global::Reflect.setField(res, "Health", global::Reflect.field(attr, "Hp"));
        // These attributes are copied under the same field names; the hit points go out as Health.
        global::Array<object> keys = new global::Array<object>(new object[]{"Attack", "Armor", "Speed", "Accuracy", "Miss", "Crit", "Ignore"});
        for (int k = 0; k < keys.length; k++)
        {
            global::Reflect.setField(res, global::haxe.lang.Runtime.toString(keys[k]), global::Reflect.field(attr, global::haxe.lang.Runtime.toString(keys[k])));
        }

        return res;
    }

    // The window's list: its head (All, Equip, Consume, Materia), the goods it shows (an item's Index is its place here)
    // and what it sent for them ({Identity, HeadPoint, Amount, Level, IsDeify, Combine, Select}); while selling, a click selects.
    public string head;

    public bool selling;

    public global::Array<object> shown;

    public global::Array<object> samples;

    // The use asked of the server ({Id, Index, Nums}), until its answer.
    public object used;

    // A consumable (item type 7) is used from the bag.
    public static bool Usable(Hx_Goods_Goods g)
    {
        // Used both by the Consume and Materia heads of goodsInit and as the bag's test of usable
        // goods.
        return ( global::haxe.lang.Runtime.toInt(global::Reflect.field(g.proto, "type")) == 7 );
    }

    public virtual void goodsInit()
    {
        // shown and samples are rebuilt together and stay parallel: samples[i] describes shown[i],
        // and the Index sent back by the window is i.
        this.shown = new global::Array<object>();
        this.samples = new global::Array<object>();
        for (int i = 0; i < this.goods.length; i++)
        {
            Hx_Goods_Goods g = ((Hx_Goods_Goods) (this.goods[i]) );
            bool equip = ( g is Hx_Equip );
            // Equip keeps equips, Consume keeps type-7 goods, Materia keeps the rest; All, or any
            // other head, keeps everything.
            if (( ( this.head == "Equip" && !(equip) ) || ( this.head == "Consume" && !(HxBagControl.Usable(g)) ) || ( this.head == "Materia" && ( equip || HxBagControl.Usable(g) ) ) ))
            {
                continue;
            }

            object identity = new haxe.lang.DynamicObject();
            global::Reflect.setField(identity, "Id", g.id);
            global::Reflect.setField(identity, "Index", this.shown.length);
            object one = new haxe.lang.DynamicObject();
            global::Reflect.setField(one, "Identity", identity);
            global::Reflect.setField(one, "HeadPoint", g.getPoint());
            global::Reflect.setField(one, "Amount", g.getAmount());
            // Non-equips send level 0 and combine 0.
            global::Reflect.setField(one, "Level", ( (equip) ? (((Hx_Equip) (g) ).strenthLevel) : (0) ));
            global::Reflect.setField(one, "IsDeify", ( equip && ( ((Hx_Equip) (g) ).strenthLevel > ((Hx_Equip) (g) ).maxForceLevel() ) ));
            global::Reflect.setField(one, "Combine", ( (equip) ? (((Hx_Equip) (g) ).CombineAble()) : (0) ));
            // Redrawing clears every selection, so a head change while selling starts the choice
            // over.
            global::Reflect.setField(one, "Select", false);
            this.shown.push(g);
            this.samples.push(one);
        }

        object param = new haxe.lang.DynamicObject();
        global::Reflect.setField(param, "Goods", this.samples);
        global::Reflect.setField(param, "Head", this.head);
        global::Reflect.setField(param, "EmptyUV", Hx_Goods_Goods.getEmpty());
        global::Reflect.setField(param, "Sell", this.selling);
        this.eventOut("HxBagFrameAccept", "Bag", param, "GoodsInit");
        object status = new haxe.lang.DynamicObject();
        // BagContainer is the count of all goods, not of those the head shows; Cooper gets the
        // role's gold and Gold its money.
        global::Reflect.setField(status, "BagContainer", this.goods.length);
        global::Reflect.setField(status, "Cooper", HxRoleUser.instance().gold);
        global::Reflect.setField(status, "Gold", HxRoleUser.instance().money);
        this.eventOut("HxBagFrameAccept", "Bag", status, "Status");
    }

    // The bag's buttons (EventNode Bag), the use pop-up's (UIUse), the reels' (EventNode BagReel), a hero's head (EventNode
    // BagFrame, Left_click) and a slot of the centre (Center_Click; Center_Drag: dragged to the bag's side, it comes off).
    public virtual void event_in(object _v)
    {
        object mark = global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
        object param = global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true);
        // Any event from the reel window goes to reelIn, whatever its name.
        if (global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(_v, "EventNode", 434762524, true), "BagReel"))
        {
            this.reelIn(mark, param);
        }
        else if (global::haxe.lang.Runtime.eq(mark, "Click"))
        {
            int index = global::haxe.lang.Runtime.toInt(global::Reflect.field(param, "Index"));
            // While selling a click toggles the item's Select in samples, which SellSure and
            // D_SellGoods read later; otherwise it opens the good's description.
            if (this.selling)
            {
                bool select = !(global::haxe.lang.Runtime.toBool(global::Reflect.field(this.samples[index], "Select")));
                global::Reflect.setField(this.samples[index], "Select", select);
                object one = new haxe.lang.DynamicObject();
                global::Reflect.setField(one, "Index", index);
                global::Reflect.setField(one, "Select", select);
                this.eventOut("HxSell", "Bag", one, "Select");
            }
            else
            {
                HxDes.CreateTips(this.shown[index], new haxe.lang.Null<int>(index, true), "Bag");
            }
        }
        else if (( global::haxe.lang.Runtime.eq(mark, "All") || global::haxe.lang.Runtime.eq(mark, "Equip") || global::haxe.lang.Runtime.eq(mark, "Consume") || global::haxe.lang.Runtime.eq(mark, "Materia") ))
        {
            this.head = global::haxe.lang.Runtime.toString(mark);
            this.goodsInit();
        }
        else if (( global::haxe.lang.Runtime.eq(mark, "Sell") || global::haxe.lang.Runtime.eq(mark, "SellCancel") ))
        {
            // Entering or leaving sell mode clears all selections in samples.
            this.selling = global::haxe.lang.Runtime.eq(mark, "Sell");
            for (int i = 0; i < this.samples.length; i++)
            {
                global::Reflect.setField(this.samples[i], "Select", false);
            }

            this.eventOut("HxSell", "Bag", null, ( (this.selling) ? ("Show") : ("Hide") ));
        }
        else if (global::haxe.lang.Runtime.eq(mark, "SellSure"))
        {
            global::Array<object> ids = new global::Array<object>();
            for (int i = 0; i < this.samples.length; i++)
            {
                if (global::haxe.lang.Runtime.toBool(global::Reflect.field(this.samples[i], "Select")))
                {
                    ids.push(((Hx_Goods_Goods) (this.shown[i]) ).id);
                }
            }

            // An empty selection only gives a notice and sends nothing.
            if (( ids.length == 0 ))
            {
                HxMessageManager.Notice(HxTEXT.OneString(2302), null);
                return ;
            }

            object data = new haxe.lang.DynamicObject();
            global::Reflect.setField(data, "playerId", HxRoleUser.instance().userId);
            global::Reflect.setField(data, "ids", ids);
            this.send(HxMessageCode.U_SELL_GOODS, data);
        }
        else if (global::haxe.lang.Runtime.eq(mark, "Use"))
        {
            // A count of zero or less is refused before anything is kept or sent.
            if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(param, "Nums")) <= 0 ))
            {
                HxMessageManager.Notice(HxTEXT.OneString(2301), null);
                return ;
            }

            // Kept for D_UseGoods, which takes the good's Id and Nums from it.
            this.used = param;
            object data = new haxe.lang.DynamicObject();
            global::Reflect.setField(data, "playerId", HxRoleUser.instance().userId);
            global::Reflect.setField(data, "id", global::Reflect.field(param, "Id"));
            global::Reflect.setField(data, "num", global::Reflect.field(param, "Nums"));
            this.send(HxMessageCode.U_USE_GOODS, data);
        }
        else if (global::haxe.lang.Runtime.eq(mark, "UseHide"))
        {
            this.eventOut("HxBagPopFrameShowClose", "Bag", null, "Hide");
        }
        else if (global::haxe.lang.Runtime.eq(mark, "Reel"))
        {
            // Opening the reel window lands in UICreated with WinId WIN_BagReel.
            object args = new haxe.lang.DynamicObject();
            global::Reflect.setField(args, "Own", this);
            global::Reflect.setField(args, "WinId", HxWinIds.WIN_BagReel);
            HxCreate.Create(args, default(haxe.lang.Null<bool>));
        }
        else if (global::haxe.lang.Runtime.eq(mark, "Left_click"))
        {
            int index = global::haxe.lang.Runtime.toInt(param);
            // Indexes are 1-based; anything outside 1 to heros.length is ignored and the selection
            // stays.
            if (( ( index >= 1 ) && ( index <= this.heros.length ) ))
            {
                this.selectedIndex = index;
                this.eventOut("HxBagFrameAccept", "Bag", HxBagControl.equipsSample(((Hx_Hero_Hero) (this.heros[( index - 1 )]) )), "EquipInit");
            }
        }
        else if (global::haxe.lang.Runtime.eq(mark, "Center_Click"))
        {
            Hx_Hero_Hero hero = ((Hx_Hero_Hero) (this.heros[( this.selectedIndex - 1 )]) );
            HxDes.CreateTips(hero.hmodel.getEquipById(global::Std.@string(global::Reflect.field(param, "Id"))), new haxe.lang.Null<int>(global::haxe.lang.Runtime.toInt(global::Reflect.field(param, "Index")), true), "Center");
        }
        else if (global::haxe.lang.Runtime.eq(mark, "Center_Drag"))
        {
            // The equip is looked up on the hero selected now and kept until D_TakeOff.
            this.takenOff = ((Hx_Hero_Hero) (this.heros[( this.selectedIndex - 1 )]) ).hmodel.getEquipById(global::Std.@string(global::Reflect.field(param, "Id")));
            object data = new haxe.lang.DynamicObject();
            global::Reflect.setField(data, "playerId", HxRoleUser.instance().userId);
            global::Reflect.setField(data, "id", this.takenOff.id);
            this.send(HxMessageCode.U_TAKEOFF_EQUIP, data);
        }
        else if (global::haxe.lang.Runtime.eq(mark, "Hide"))
        {
            // Closing leaves sell mode, so the next opening starts with it off.
            this.selling = false;
            this.eventOut("HxBagFrameShowClose", "Bag", null, "Hide");
        }
    }

    // The description's Use (a usable good of the bag): the use pop-up shows it, its count from 0 to the amount held.
    public virtual void UseOpen(object p)
    {
        // The good is found by its held id; Max is its amount, the highest count the pop-up
        // allows.
        Hx_Goods_Goods g = ((Hx_Goods_Goods) (this.getGoodById(global::Std.@string(global::Reflect.field(p, "Id")))) );
        object one = new haxe.lang.DynamicObject();
        global::Reflect.setField(one, "Id", g.id);
        global::Reflect.setField(one, "Index", global::Reflect.field(p, "Index"));
        global::Reflect.setField(one, "Max", g.getAmount());
        global::Reflect.setField(one, "Name", g.getName());
        this.eventOut("HxBagPopFrameShowClose", "Bag", one, "Show");
    }

    // The use answer (content: {purse}): the count used leaves the bag.
    public virtual void D_UseGoods(object _v)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        Hx_Goods_Goods g = ((Hx_Goods_Goods) (this.getGoodById(global::Std.@string(global::Reflect.field(this.used, "Id")))) );
        // The count asked is taken off; at zero or below the good leaves the list.
        g.amount -= global::haxe.lang.Runtime.toInt(global::Reflect.field(this.used, "Nums"));
        if (( g.amount <= 0 ))
        {
            this.goods.remove(g);
        }

        HxRoleUser.instance().refreshPurse(global::Reflect.field(global::Reflect.field(_v, "content"), "purse"));
        this.eventOut("HxBagPopFrameShowClose", "Bag", null, "Hide");
        // The description is closed too, since it may show a good that is now gone.
        HxDes.desOut("Hide", null);
        this.goodsInit();
    }

    // The sell answer (content: {purse}): the goods selected leave the bag.
    public virtual void D_SellGoods(object _v)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        // Selections index shown, so this must run before goodsInit rebuilds both arrays.
        for (int i = 0; i < this.samples.length; i++)
        {
            if (global::haxe.lang.Runtime.toBool(global::Reflect.field(this.samples[i], "Select")))
            {
                this.goods.remove(this.shown[i]);
            }
        }

        HxRoleUser.instance().refreshPurse(global::Reflect.field(global::Reflect.field(_v, "content"), "purse"));
        // Selling ends with the answer and the sell panel hides.
        this.selling = false;
        this.eventOut("HxSell", "Bag", null, "Hide");
        this.goodsInit();
    }

    // The equip dragged off the centre, until the take-off answer.
    public Hx_Equip takenOff;

    // The take-off answer: the equip leaves its hero for the bag.
    public virtual void D_TakeOff(object _v)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        // The hero is the one selected when the answer arrives.
        Hx_Hero_Hero hero = ((Hx_Hero_Hero) (this.heros[( this.selectedIndex - 1 )]) );
        // The slot is emptied by the equip's own part, and the equip joins the bag list.
        hero.hmodel.equips[this.takenOff.Epart()] = null;
        this.goods.push(this.takenOff);
        this.eventOut("HxBagFrameAccept", "Bag", HxBagControl.equipsSample(hero), "EquipInit");
        this.goodsInit();
    }

    // The reels: the bag's most strengthened equip hands its level to another equip (half of it, or all of it for
    // GoldNum diamonds) with one of the three scrolls (sh_item it:801001 to it:801003, one needed).
    public object scroll;

    public virtual global::Array<object> reelGoods()
    {
        global::Array equips = HxBagControl.getEquips();
        // The third reel is whatever scroll was selected, or null.
        global::Array<object> res = new global::Array<object>(new object[]{null, null, this.scroll});
        for (int i = 0; i < equips.length; i++)
        {
            Hx_Equip e = ((Hx_Equip) (equips[i]) );
            // res[0] becomes the highest level; res[1] is set once, to the first equip displaced
            // from the top, or to the first one that doesn't beat it, and then kept. Levels 3, 5,
            // 7 give 7 and 3; levels 4, 4 give both 4s.
            if (( ( res[0] == null ) || ( e.strenthLevel > ((Hx_Equip) (res[0]) ).strenthLevel ) ))
            {
                res[1] = ( (( res[1] == null )) ? (res[0]) : (res[1]) );
                res[0] = e;
            }
            else if (( res[1] == null ))
            {
                res[1] = e;
            }
        }

        return res;
    }

    public virtual object reelItem(object goods, int index, bool need)
    {
        Hx_Goods_Goods g = ((Hx_Goods_Goods) (goods) );
        object one = new haxe.lang.DynamicObject();
        // An empty reel shows the empty picture, sends amount 0 and index -1.
        global::Reflect.setField(one, "Map", ( (( g == null )) ? (Hx_Goods_Goods.getEmpty()) : (g.getPoint()) ));
        // Equips show no amount; only a scroll shows its count.
        global::Reflect.setField(one, "Amount", ( (( ( g == null ) || ( g is Hx_Equip ) )) ? (0) : (g.getAmount()) ));
        global::Reflect.setField(one, "Index", ( (( g == null )) ? (-1) : (index) ));
        if (need)
        {
            global::Reflect.setField(one, "NeedNum", 1);
        }

        return one;
    }

    public virtual void reelInit()
    {
        global::Array<object> reel = this.reelGoods();
        object param = new haxe.lang.DynamicObject();
        global::Array<object> items = new global::Array<object>();
        global::Array<object> condition = new global::Array<object>();
        for (int i = 0; i < 3; i++)
        {
            // Only the third reel asks for one item, and only when a scroll is selected.
            items.push(this.reelItem(reel[i], i, ( i == 2 ) && ( reel[2] != null )));
            // The condition row shows the three scrolls, held or not, with it:801001 for i 0 up to
            // it:801003 for i 2.
            condition.push(this.reelItem(this.getGoodByProtoId("it:80100" + global::Std.@string(( i + 1 ))), i, true));
        }

        int level = ( (( reel[0] == null )) ? (0) : (((Hx_Equip) (reel[0]) ).strenthLevel) );
        global::Reflect.setField(items[0], "Level", level);
        global::Reflect.setField(param, "Reel", items);
        global::Reflect.setField(param, "Condition", condition);
        // The diamond price is ten per level of the top equip: level 7 costs 70, and an empty bag
        // gives 0.
        global::Reflect.setField(param, "GoldNum", ( level * 10 ));
        this.eventOut("HxBagReelAccept", "BagReel", param, "Init");
    }

    // Watch: a reel's good shows its description; SelectScroll: a scroll goes to the third reel; Reel (param: the
    // diamonds' tick) asks the server to pass the first reel's level to the second; Hide closes.
    public virtual void reelIn(object mark, object param)
    {
        if (global::haxe.lang.Runtime.eq(mark, "Watch"))
        {
            // param is the reel's place 0 to 2, used both to pick the good and as its index.
            HxDes.CreateTips(this.reelGoods()[global::haxe.lang.Runtime.toInt(param)], new haxe.lang.Null<int>(global::haxe.lang.Runtime.toInt(param), true), "Reel");
        }
        else if (global::haxe.lang.Runtime.eq(mark, "SelectScroll"))
        {
            // param 0 to 2 picks it:801001 to it:801003; a scroll not held comes back with amount
            // 0 and fails the Reel check below.
            this.scroll = this.getGoodByProtoId("it:80100" + global::Std.@string(( global::haxe.lang.Runtime.toInt(param) + 1 )));
            this.reelInit();
        }
        else if (global::haxe.lang.Runtime.eq(mark, "Reel"))
        {
            global::Array<object> reel = this.reelGoods();
            // A second equip and at least one scroll are needed; a lone equip fills only the first
            // reel.
            if (( ( reel[1] == null ) || ( reel[2] == null ) || ( ((Hx_Goods_Goods) (reel[2]) ).amount < 1 ) ))
            {
                HxMessageManager.Notice(HxTEXT.OneString(2303), null);
                return ;
            }

            // Kept for D_Reel, which decides from it whether the full level passes or half.
            this.reelGold = global::haxe.lang.Runtime.toBool(param);
            // The price is checked against the role's money, the same level times ten that
            // reelInit shows.
            if (( this.reelGold && ( HxRoleUser.instance().money < ( ((Hx_Equip) (reel[0]) ).strenthLevel * 10 ) ) ))
            {
                HxMessageManager.Notice(HxTEXT.OneString(3601), null);
                return ;
            }

            object data = new haxe.lang.DynamicObject();
            global::Reflect.setField(data, "playerId", HxRoleUser.instance().userId);
            global::Reflect.setField(data, "from", ((Hx_Equip) (reel[0]) ).id);
            global::Reflect.setField(data, "to", ((Hx_Equip) (reel[1]) ).id);
            global::Reflect.setField(data, "scroll", ((Hx_Goods_Goods) (reel[2]) ).id);
            global::Reflect.setField(data, "gold", this.reelGold);
            this.send(HxMessageCode.U_REEL_EQUIP, data);
        }
        else if (global::haxe.lang.Runtime.eq(mark, "Hide"))
        {
            // Closing forgets the chosen scroll, so the window opens again with an empty third
            // reel.
            this.scroll = null;
            this.eventOut("HxBagReelAccept", "BagReel", null, "Hide");
        }
    }

    // The diamonds' tick of the reel asked, until its answer.
    public bool reelGold;

    // The reel answer (content: {purse}): the second reel gets the first one's level (half of it without diamonds), the
    // first none; the scroll used leaves the bag; the reels show again.
    public virtual void D_Reel(object _v)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        // The pair is picked again from the bag by level, the same way the request picked it.
        global::Array<object> reel = this.reelGoods();
        ((Hx_Equip) (reel[1]) ).strenthLevel = ( (this.reelGold) ? (((Hx_Equip) (reel[0]) ).strenthLevel) : (( ((Hx_Equip) (reel[0]) ).strenthLevel / 2 )) );
        ((Hx_Equip) (reel[0]) ).strenthLevel = 0;
        Hx_Goods_Goods g = ((Hx_Goods_Goods) (reel[2]) );
        // One scroll is spent; at zero it leaves the bag and the selection is cleared, so the
        // third reel shows empty.
        g.amount--;
        if (( g.amount <= 0 ))
        {
            this.goods.remove(g);
            this.scroll = null;
        }

        HxRoleUser.instance().refreshPurse(global::Reflect.field(global::Reflect.field(_v, "content"), "purse"));
        // Both the reel window and the bag list are redrawn with the new levels and amounts.
        this.reelInit();
        this.goodsInit();
    }

    public virtual void send(string code, object data)
    {
        // Every request body is the data object serialised as JSON.
        HxMessageManager.send(code, global::haxe.Json.stringify(data));
    }

    public virtual void eventOut(string from, string node, object param, string thingsName)
    {
        // The event carries from, node, the kind click, param and thingsName; node, param and
        // thingsName arrive under the same EventNode, EventParam and EventThingsName fields that
        // event_in reads.
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{from, node, "click", param, thingsName}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }
}
