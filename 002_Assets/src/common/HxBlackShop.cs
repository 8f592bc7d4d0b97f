/*
 * Runs the black shop window and keeps its data between answers. UICreated shows the window and
 * asks the game server for the stores, and event_in turns each button into a check and a request.
 * Every answer comes back through D_BlackShop, which refreshes the purse, shows any message,
 * updates the cached stores or ships, and passes them to the view through eventOut on root. The
 * cached stores are shared by store, gray and leftInfo, so actions that look up a store by
 * location need a 0501 answer first. After any answer, once stores exist, leftInfo recomputes the
 * main screen's prompt.
 */
using System;
using haxe.lang;

// The black shop (黑店): the main menu's icon opens its window (window 5, view BlackShop). Its five stores (产业) are
// opened, managed, sped up for diamonds and harvested (0501 the stores and the log, 0503 open, 0504 manage, 0505 speed
// up, 0506 harvest); other players' ships are plundered (0502 the ships, 0507 rob, 0508 refresh, for diamonds while it
// cools down). The servants' page of the window is HxGripServant's. The stores' state feeds the left info box (BlackStore).
public class HxBlackShop : haxe.lang.HxObject
{
    public HxBlackShop()
    {
        HxBlackShop.__hx_ctor(this);
    }

    public HxBlackShop(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxBlackShop __temp_me1)
    {
    }

    /// <summary>
    /// Creates the one shared instance on first call, so the cached stores and ships below outlive
    /// each opening of the window.
    /// </summary>
    public static HxBlackShop instance()
    {
        if ((HxBlackShop.m_instance == null))
        {
            HxBlackShop.m_instance = new HxBlackShop();
        }

        return HxBlackShop.m_instance;
    }

    public static HxBlackShop m_instance;

    public virtual void MenuOpen(haxe.lang.Null<bool> isRefresh)
    {
        // The create arguments pair this object, as the handler, with the black shop's window id
        // given as a number.
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_BlackShop) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    /// <summary>
    /// The view object that every eventOut calls event_out on; it has to be set before UICreated or
    /// any answer, since all output goes through it.
    /// </summary>
    public object root;

    // The last stores as the answers gave them (by location 1 to 5), the last ships' answer, the store being sped up,
    // the ship being robbed (its place among the ships).
    public global::Array stores;

    /// <summary>
    /// Kept whole so the rob check can read count and the gold refresh tip can read refreshPrice; a
    /// rob answer updates count in place.
    /// </summary>
    public object ships;

    /// <summary>
    /// Set by UpSpeedTip and read by UpSpeed, so the confirm button carries no id of its own and
    /// the tip has to come first.
    /// </summary>
    public object speedId;

    /// <summary>
    /// Set just before the rob request and copied into the rob answer as num, so the view can tell
    /// which ship row the result belongs to.
    /// </summary>
    public object robNum;

    public virtual void UICreated(object Mark)
    {
        // The window shows at once; the stores and the log arrive later in D_BlackShop.
        this.eventOut("HxBlackShopShowClose", "Show", null);
        HxMessageManager.send(HxMessageCode.D_BLACK_SHOP, "{}");
    }

    public virtual void event_in(object _v)
    {
        // EventThingsName picks the action and EventParam carries its data: a store location (1 to
        // 5) for the store actions, an object with id and num for PlunderOther.
        object name = global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
        object param = global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true);
        // Industry and Plunder are the two tabs, and each one just reloads its data from the
        // server.
        if (global::haxe.lang.Runtime.eq(name, "Industry"))
        {
            HxMessageManager.send(HxMessageCode.D_BLACK_SHOP, "{}");
        }
        else if (global::haxe.lang.Runtime.eq(name, "Plunder"))
        {
            HxMessageManager.send(HxMessageCode.D_BLACK_SHOP_SHIPS, "{}");
        }
        else if (global::haxe.lang.Runtime.eq(name, "Open"))
        {
            // The level needed comes from the cached store. With level 30 needed and the role at
            // 25, text 503 shows with %d set to 30 and nothing is sent.
            int level = global::haxe.lang.Runtime.toInt(global::Reflect.field(this.store(param), "level"));
            if (( HxRoleUser.instance().getLevel() < level ))
            {
                HxMessageManager.Notice(HxTEXT.OneString(503).Replace("%d", global::Std.@string(level)), null);
                return ;
            }

            HxMessageManager.send(HxMessageCode.U_BLACK_SHOP_OPEN, this.idData(param));
        }
        else if (global::haxe.lang.Runtime.eq(name, "Management"))
        {
            HxMessageManager.send(HxMessageCode.U_BLACK_SHOP_MANAGE, this.idData(param));
        }
        else if (global::haxe.lang.Runtime.eq(name, "UpSpeedTip"))
        {
            this.speedId = param;
            // The tip's text 501 gets that store's speedPrice in place of %d.
            this.eventOut("HxBlackShopTipShowClose", "UpSpeedTip", HxTEXT.OneString(501).Replace("%d", global::Std.@string(global::Reflect.field(this.store(param), "speedPrice"))));
        }
        else if (global::haxe.lang.Runtime.eq(name, "UpSpeed"))
        {
            // The price is read again from the cached store at confirm time, so a stores answer
            // that came after the tip changes the price checked.
            if (this.enoughGold(global::Reflect.field(this.store(this.speedId), "speedPrice")))
            {
                HxMessageManager.send(HxMessageCode.U_BLACK_SHOP_SPEED, this.idData(this.speedId));
            }
        }
        else if (global::haxe.lang.Runtime.eq(name, "Gain"))
        {
            HxMessageManager.send(HxMessageCode.U_BLACK_SHOP_GAIN, this.idData(param));
        }
        else if (global::haxe.lang.Runtime.eq(name, "PlunderOther"))
        {
            // count holds the robs left, from the last ships answer or rob answer; at zero or
            // below, text 504 shows and no request goes out.
            if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(this.ships, "count")) <= 0 ))
            {
                HxMessageManager.Notice(HxTEXT.OneString(504), null);
                return ;
            }

            this.robNum = global::Reflect.field(param, "num");
            HxMessageManager.send(HxMessageCode.U_BLACK_SHOP_ROB, this.idData(global::Reflect.field(param, "id")));
        }
        else if (global::haxe.lang.Runtime.eq(name, "Refresh"))
        {
            // The free refresh sends gold false; the paid one below sends gold true, and only
            // after the diamond check.
            HxMessageManager.send(HxMessageCode.U_BLACK_SHOP_REFRESH, "{\"gold\":false}");
        }
        else if (global::haxe.lang.Runtime.eq(name, "GoldRefreshTip"))
        {
            // This only shows the confirm tip with the price; GoldRefresh is what sends the
            // request.
            this.eventOut("HxBlackShopTipShowClose", "GoldRefreshTip", HxTEXT.OneString(502).Replace("%d", global::Std.@string(global::Reflect.field(this.ships, "refreshPrice"))));
        }
        else if (global::haxe.lang.Runtime.eq(name, "GoldRefresh"))
        {
            if (this.enoughGold(global::Reflect.field(this.ships, "refreshPrice")))
            {
                HxMessageManager.send(HxMessageCode.U_BLACK_SHOP_REFRESH, "{\"gold\":true}");
            }
        }
        else if (global::haxe.lang.Runtime.eq(name, "Hide"))
        {
            this.eventOut("HxBlackShopShowClose", "Hide", null);
        }
    }

    // Every black shop answer (content: the purse after paying, a msg for the tip, the log; 0501 {level, robInfo,
    // slaveInfo, slaveIconInfo, stores: [{location, state (0 closed, 1 idle, 2 managed, 3 done), data, time (ms left),
    // level (to open), speedPrice, icon, color, robCount}]}; 0502 / 0508 {ships: [{id, name, strength, content}], count
    // (robs left), refreshTime, refreshPrice}; 0503 to 0506 {store}; 0507 {result, robCount}).
    public virtual void D_BlackShop(object _v)
    {
        // Code is the request this answer is for and picks the branch below; ServerData carries
        // the server's own code, msg and content.
        object code = global::Reflect.field(_v, "Code");
        object data = global::Reflect.field(_v, "ServerData");
        // A non-zero server code shows its msg and returns before any cached state changes.
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(data, "code")) != 0 ))
        {
            HxMessageManager.Notice(global::Std.@string(global::Reflect.field(data, "msg")), null);
            return ;
        }

        object content = global::Reflect.field(data, "content");
        if (global::Reflect.hasField(content, "purse"))
        {
            HxRoleUser.instance().refreshPurse(global::Reflect.field(content, "purse"));
        }

        if (global::Reflect.hasField(content, "msg"))
        {
            HxMessageManager.Notice(global::Std.@string(global::Reflect.field(content, "msg")), null);
        }

        if (global::haxe.lang.Runtime.eq(code, HxMessageCode.D_BLACK_SHOP))
        {
            // 0501 replaces the whole cache, and each store is greyed for the role's current level
            // before the view sees it.
            this.stores = ((global::Array) (global::Reflect.field(content, "stores")) );
            for (int i = 0; i < this.stores.length; i++)
            {
                this.gray(this.stores[i]);
            }

            object industry = new haxe.lang.DynamicObject();
            global::Reflect.setField(industry, "level", global::Reflect.field(content, "level"));
            global::Reflect.setField(industry, "robInfo", global::Reflect.field(content, "robInfo"));
            global::Reflect.setField(industry, "slaveInfo", global::Reflect.field(content, "slaveInfo"));
            global::Reflect.setField(industry, "slaveIconInfo", global::Reflect.field(content, "slaveIconInfo"));
            global::Reflect.setField(industry, "data", this.stores);
            this.eventOut("HxBlackShopIndustry", "onBlackShopIndustry", industry);
        }
        else if (( global::haxe.lang.Runtime.eq(code, HxMessageCode.D_BLACK_SHOP_SHIPS) || global::haxe.lang.Runtime.eq(code, HxMessageCode.U_BLACK_SHOP_REFRESH) ))
        {
            // 0502 and 0508 share one payload; only the event name differs, onBlackShopPlunder for
            // the page load and Refresh for a refresh.
            this.ships = content;
            object plunder = new haxe.lang.DynamicObject();
            global::Reflect.setField(plunder, "data", global::Reflect.field(content, "ships"));
            global::Reflect.setField(plunder, "count", global::Reflect.field(content, "count"));
            global::Reflect.setField(plunder, "refreshTime", global::Reflect.field(content, "refreshTime"));
            this.eventOut("HxBlackShopPlunder", ( (global::haxe.lang.Runtime.eq(code, HxMessageCode.D_BLACK_SHOP_SHIPS)) ? ("onBlackShopPlunder") : ("Refresh") ), plunder);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_BLACK_SHOP_ROB))
        {
            // Updating the cached count makes the next PlunderOther check use the robs left after
            // this rob.
            global::Reflect.setField(this.ships, "count", global::Reflect.field(content, "robCount"));
            global::Reflect.setField(content, "num", this.robNum);
            this.eventOut("HxBlackShopPlunder", "PlunderOther", content);
        }
        else
        {
            object one = this.gray(global::Reflect.field(content, "store"));
            // The single store is written back at location minus one, so location 3 goes to index
            // 2 and store(3) returns the new entry.
            this.stores[( global::haxe.lang.Runtime.toInt(global::Reflect.field(one, "location")) - 1 )] = one;
            // Open and manage answers go to their own dialogs; speed-up and harvest answers update
            // the store on the industry page.
            if (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_BLACK_SHOP_OPEN))
            {
                this.eventOut("HxIndustryShowClose", "SureBuy", one);
            }
            else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_BLACK_SHOP_MANAGE))
            {
                this.eventOut("HxManagementChoosed", "Choose", one);
            }
            else
            {
                this.eventOut("HxBlackShopIndustry", ( (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_BLACK_SHOP_SPEED)) ? ("UpSpeed") : ("Gain") ), one);
            }
        }

        if (global::Reflect.hasField(content, "logs"))
        {
            this.eventOut("HxBlackShopInfo", "onBlackShopInfo", global::Reflect.field(content, "logs"));
        }

        // stores stays null until the first 0501 answer, so a ships answer before then leaves the
        // prompt alone.
        if (( this.stores != null ))
        {
            this.leftInfo();
        }
    }

    // A closed store the role's level can't open yet is grey.
    public virtual object gray(object store)
    {
        // Sets isGray on the object it is given and returns that same object, so the cached entry
        // changes and the call can be used inline.
        global::Reflect.setField(store, "isGray", ( HxRoleUser.instance().getLevel() < global::haxe.lang.Runtime.toInt(global::Reflect.field(store, "level")) ));
        return store;
    }

    public virtual object store(object id)
    {
        // Locations start at 1 and the array at 0: id 1 reads stores[0], and id 5 reads stores[4].
        return this.stores[( global::haxe.lang.Runtime.toInt(id) - 1 )];
    }

    public virtual string idData(object id)
    {
        // The id goes in unquoted, so id 3 gives {"id":3}; the rob request passes a ship id the
        // same way.
        return ( "{\"id\":" + global::Std.@string(id) ) + "}";
    }

    public virtual bool enoughGold(object price)
    {
        // Too few diamonds shows text 3601 and returns false, so the caller sends nothing.
        if (( HxRoleUser.instance().getgold() < global::haxe.lang.Runtime.toInt(price) ))
        {
            HxMessageManager.Notice(HxTEXT.OneString(3601), null);
            return false;
        }

        return true;
    }

    // The left info box's black shop: the soonest managed store's time left (none: -10), something to harvest, an idle store.
    public virtual void leftInfo()
    {
        HxMainPromptBean prompt = HxMainPromptBean.instance();
        // All three prompt values are reset first, so a store that has changed state no longer
        // counts.
        prompt.blackShopTime = -10;
        prompt.isPickUP = false;
        prompt.isHaveOpen = false;
        for (int i = 0; i < this.stores.length; i++)
        {
            int state = global::haxe.lang.Runtime.toInt(global::Reflect.field(this.stores[i], "state"));
            double time = global::haxe.lang.Runtime.toDouble(global::Reflect.field(this.stores[i], "time"));
            // Only managed stores count. The first one sets the time, and later ones replace it
            // only if shorter: times 5000 and 3000 give 3000, and with no managed store it stays
            // -10.
            if (( ( state == 2 ) && ( ( prompt.blackShopTime < 0 ) || ( time < prompt.blackShopTime ) ) ))
            {
                prompt.blackShopTime = time;
            }

            prompt.isPickUP = ( prompt.isPickUP || ( state == 3 ) );
            prompt.isHaveOpen = ( prompt.isHaveOpen || ( state == 1 ) );
        }

        HxMainPromptBean.sign++;
        prompt.initLeftInfo();
    }

    public virtual void eventOut(string from, string thingsName, object param)
    {
        // thingsName and param go into the same fields that event_in reads as EventThingsName and
        // EventParam, with BlackShop as the node.
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{from, "BlackShop", "click", param, thingsName}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }
}
