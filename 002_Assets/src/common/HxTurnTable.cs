using System;
using haxe.lang;

// The turn tables: the activity one, the VIP one and the diamonds one; the main menu opens each window (the VIP and diamonds ones behind the loading sign,
// once the game server has answered their state). A turn goes to the server, whose answer sets the table turning to the item won.
public class HxTurnTable : haxe.lang.HxObject
{
    public HxTurnTable()
    {
        HxTurnTable.__hx_ctor(this);
    }

    public HxTurnTable(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxTurnTable __temp_me1)
    {
    }

    public static HxTurnTable instance()
    {
        if ((HxTurnTable.m_instance == null))
        {
            HxTurnTable.m_instance = new HxTurnTable();
        }

        return HxTurnTable.m_instance;
    }

    public static HxTurnTable m_instance;

    public virtual void turntableInit(bool isOpen)
    {
        if (isOpen)
        {
            object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_TurnTable) )}));
            HxCreate.Create(args, default(haxe.lang.Null<bool>));
        }
    }

    public object root;

    // The VIP and diamonds tables' last state from the game server (its answer's content).
    public object vipData;

    public object diamondsData;

    // The window opens when the state comes.
    public bool vipOpen;

    public bool diamondsOpen;

    // The main menu's icons of the two tables (menu ids 77, 78: Game_Accept's Info_VIPTable, Info_DiamondsTable); the VIP one shows the free turns.
    public virtual void menuInit()
    {
        this.menuOut("VipTable", new global::Array<object>(new object[]{HxDataManager.instance().getMenuSO(HxWinIds.WIN_VipTable), HxDataManager.instance().getMenuSO(HxWinIds.WIN_DiamondsTable)}));
        this.vipTableInit(false);
    }

    // Asks the game server for the table's state (D_Table); isOpen: then its window opens.
    public virtual void vipTableInit(bool isOpen)
    {
        this.vipOpen = isOpen;
        this.send(HxMessageCode.D_VIP_TABLE);
    }

    public virtual void initDiamondsTable(bool isOpen)
    {
        this.diamondsOpen = isOpen;
        this.send(HxMessageCode.D_DIAMONDS_TABLE);
    }

    public virtual void send(string code)
    {
        HxMessageManager.send(code, ("{ \"playerId\":\"" + HxRoleUser.instance().userId) + "\"}");
    }

    // A table's state (VIP: {count: the free turns, items: [{protoId, amount}], logs}; diamonds: {leftCount: the turns left,
    // perGold, gainTips, startTime, endTime, logs, items}); the window opens if the menu asked for it.
    public virtual void D_Table(object _v, bool vip)
    {
        if (!this.answered(_v))
        {
            return ;
        }

        if (vip)
        {
            this.vipData = global::Reflect.field(_v, "content");
            this.refreshIcon();
        }
        else
        {
            this.diamondsData = global::Reflect.field(_v, "content");
        }

        if (( (vip) ? (this.vipOpen) : (this.diamondsOpen) ))
        {
            if (vip) { this.vipOpen = false; } else { this.diamondsOpen = false; }
            object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (( (vip) ? (HxWinIds.WIN_VipTable) : (HxWinIds.WIN_DiamondsTable) )) )}));
            HxCreate.Create(args, default(haxe.lang.Null<bool>));
        }
    }

    // A turn's answer (content: {index: the item won, and the turns and logs after it}): the table turns to the item.
    public virtual void D_Turn(object _v, bool vip)
    {
        if (!this.answered(_v))
        {
            return ;
        }

        object content = global::Reflect.field(_v, "content");
        object data = ( (vip) ? (this.vipData) : (this.diamondsData) );
        global::Array<object> keys = global::Reflect.fields(content);
        for (int i = 0; i < keys.length; i++)
        {
            global::Reflect.setField(data, global::haxe.lang.Runtime.toString(keys[i]), global::Reflect.field(content, global::haxe.lang.Runtime.toString(keys[i])));
        }

        int index = global::haxe.lang.Runtime.toInt(global::Reflect.field(content, "index"));
        object result = new haxe.lang.DynamicObject();
        global::Reflect.setField(result, "Index", index);
        global::Reflect.setField(result, "Name", global::Reflect.field(this.items(data)[index], "Name"));
        this.tableOut(vip, "RunResult", result);
        if (vip)
        {
            this.refreshIcon();
        }
    }

    // A failed answer: the menu's loading sign goes, nothing else.
    public virtual bool answered(object _v)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            HxLoading.Release(HxLoading.Common, default(haxe.lang.Null<bool>));
            return false;
        }

        return true;
    }

    // The window is up: the loading sign that the menu showed goes; the VIP or diamonds table gets its Init and shows.
    public virtual void UICreated(object Mark)
    {
        HxLoading.Release(HxLoading.Common, default(haxe.lang.Null<bool>));
        object winId = global::haxe.lang.Runtime.getField(Mark, "WinId", 1570215671, true);
        if (( global::haxe.lang.Runtime.eq(winId, HxWinIds.WIN_VipTable) || global::haxe.lang.Runtime.eq(winId, HxWinIds.WIN_DiamondsTable) ))
        {
            bool vip = global::haxe.lang.Runtime.eq(winId, HxWinIds.WIN_VipTable);
            this.tableOut(vip, "Init", this.initData(vip));
            this.tableOut(vip, "Show", null);
        }
    }

    // The tables' screens (VipTable_Click_Event, DiamondsTable_Click_Event; End: the table has stopped turning).
    public virtual void event_in(object _v)
    {
        bool vip = global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(_v, "EventNode", 434762524, true), "VipTable");
        object name = global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
        if (global::haxe.lang.Runtime.eq(name, "Turn"))
        {
            if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(( (vip) ? (this.vipData) : (this.diamondsData) ), ( (vip) ? ("count") : ("leftCount") ))) > 0 ))
            {
                this.send(( (vip) ? (HxMessageCode.U_VIP_TABLE_TURN) : (HxMessageCode.U_DIAMONDS_TABLE_TURN) ));
            }
            else if (vip)
            {
                this.tableOut(true, "VIP", null);
            }
            else
            {
                HxMessageManager.Notice(HxTEXT.OneString(7801), null);
            }
        }
        else if (global::haxe.lang.Runtime.eq(name, "End"))
        {
            this.tableOut(vip, ( (vip) ? ("Init") : ("Refresh") ), this.initData(vip));
        }
        else if (global::haxe.lang.Runtime.eq(name, "Hide"))
        {
            this.tableOut(vip, "Hide", null);
        }
    }

    // What the table's screen shows: VIP {Count, Items, Logs}; diamonds {LeftCount, PerGold, GainTips, StartTime, EndTime, Items, Logs}.
    public virtual object initData(bool vip)
    {
        object data = ( (vip) ? (this.vipData) : (this.diamondsData) );
        object param = new haxe.lang.DynamicObject();
        if (vip)
        {
            global::Reflect.setField(param, "Count", global::Reflect.field(data, "count"));
        }
        else
        {
            global::Reflect.setField(param, "LeftCount", global::Reflect.field(data, "leftCount"));
            global::Reflect.setField(param, "PerGold", global::Reflect.field(data, "perGold"));
            global::Reflect.setField(param, "GainTips", global::Reflect.field(data, "gainTips"));
            global::Reflect.setField(param, "StartTime", global::Reflect.field(data, "startTime"));
            global::Reflect.setField(param, "EndTime", global::Reflect.field(data, "endTime"));
        }

        global::Reflect.setField(param, "Items", this.items(data));
        global::Reflect.setField(param, "Logs", global::Reflect.field(data, "logs"));
        return param;
    }

    // The table's items, each {Index, SampleId, Name, Num, Map: its picture} from the item table.
    public virtual global::Array<object> items(object data)
    {
        global::Array list = ((global::Array) (global::Reflect.field(data, "items")) );
        global::Array<object> r = new global::Array<object>();
        for (int i = 0; i < list.length; i++)
        {
            object so = HxDataManager.instance().getItemSO(global::Std.@string(global::Reflect.field(list[i], "protoId")));
            object item = new haxe.lang.DynamicObject();
            global::Reflect.setField(item, "Index", i);
            global::Reflect.setField(item, "SampleId", global::Reflect.field(list[i], "protoId"));
            global::Reflect.setField(item, "Name", global::Reflect.field(so, "name"));
            global::Reflect.setField(item, "Num", global::Reflect.field(list[i], "amount"));
            global::Reflect.setField(item, "Map", global::haxe.Json.parse(global::haxe.lang.Runtime.toString(global::Reflect.field(so, "point"))));
            r.push(item);
        }

        return r;
    }

    // The VIP icon's free turns (none: no number).
    public virtual void refreshIcon()
    {
        int count = global::haxe.lang.Runtime.toInt(global::Reflect.field(this.vipData, "count"));
        this.menuOut("RefreshVipTable", ( (count > 0) ? (global::Std.@string(count)) : ("") ));
    }

    public virtual void menuOut(string mark, object param)
    {
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{"HxGameMenuAccept", "GameMenu", "click", param, mark}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }

    public virtual void tableOut(bool vip, string mark, object param)
    {
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{( (vip) ? ("HxVipTable_init") : ("HxDiamondsTable_init") ), ( (vip) ? ("VipTable") : ("DiamondsTable") ), "click", param, mark}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }
}
