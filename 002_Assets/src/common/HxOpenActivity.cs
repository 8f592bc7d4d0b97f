using System;
using haxe.lang;

// The server-opening gift packs (开服礼包, service packs): the main menu opens their window (window 17, view ServicePacks);
// the game server holds the packs of each row of the window (1701), each row's selects list their rewards with what
// they ask and their state; a completed one is gained (1702), a VIP gift's or an item's text is checked.
public class HxOpenActivity : haxe.lang.HxObject
{
    public HxOpenActivity()
    {
        HxOpenActivity.__hx_ctor(this);
    }

    public HxOpenActivity(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxOpenActivity __temp_me1)
    {
    }

    public static HxOpenActivity instance()
    {
        if ((HxOpenActivity.m_instance == null))
        {
            HxOpenActivity.m_instance = new HxOpenActivity();
        }

        return HxOpenActivity.m_instance;
    }

    public static HxOpenActivity m_instance;

    public object root;

    // The server's packs by row (CelebrateOpen, RegisteTwo, ...): [{name, icon, type, contents, rows: [{id, request, award, state, info, protoId}]}].
    public object info;

    // The row shown.
    public string current;

    // The reward asked for.
    public object gaining;

    public virtual void MenuOpen()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_ServicePacks) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
        this.eventOut("HxServicePacksShowClose", "Show", null);
        HxMessageManager.send(HxMessageCode.D_OPEN_GIFT, "{}");
    }

    public virtual void event_in(object _v)
    {
        object name = global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
        object param = global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true);
        if (global::haxe.lang.Runtime.eq(name, "Hide"))
        {
            this.eventOut("HxServicePacksShowClose", "Hide", null);
        }
        else if (( this.info == null ))
        {
            return ;
        }
        else if (global::haxe.lang.Runtime.eq(name, "GainReward"))
        {
            this.gaining = param;
            HxMessageManager.send(HxMessageCode.U_GAIN_GIFT, ( "{\"id\":\"" + global::Std.@string(param) ) + "\"}");
        }
        else if (global::haxe.lang.Runtime.eq(name, "CheckVIPInfo"))
        {
            this.eventOut("HxServicePacksInfo", "CheckInfo", global::Reflect.field(this.find(param), "info"));
        }
        else if (global::haxe.lang.Runtime.eq(name, "CheckInfo"))
        {
            this.eventOut("HxServicePacksInfo", "CheckInfo", HxStore.content(Hx_Goods_GoodsParser.GetGoods(global::Std.@string(global::Reflect.field(this.find(param), "protoId")))));
        }
        else if (global::Reflect.hasField(this.info, global::Std.@string(name)))
        {
            this.current = global::Std.@string(name);
            this.rowOut();
        }
    }

    // The packs answer (content: the packs by row): the first row shows.
    public virtual void D_Info(object _v)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        this.info = global::Reflect.field(_v, "content");
        this.current = "CelebrateOpen";
        this.rowOut();
    }

    // The gain answer (content: {purse, goods, state}): the reward is the role's, the row shows the reward's new state.
    public virtual void D_Gain(object _v)
    {
        object row = this.find(this.gaining);
        if (HxStore.bought(_v, HxTEXT.OneString(2104) + global::Std.@string(global::Reflect.field(row, "award"))))
        {
            global::Reflect.setField(row, "state", global::Reflect.field(global::Reflect.field(_v, "content"), "state"));
            this.rowOut();
        }
    }

    // The shown row's selects as the window takes them: {Name, Icon, Type, Contents, Data: [{Id, Request, Award, State}]};
    // the window knows two states, a reward to gain (COMPLETED) or not.
    public virtual void rowOut()
    {
        global::Array selects = ((global::Array) (global::Reflect.field(this.info, this.current)) );
        global::Array<object> shown = new global::Array<object>();
        for (int i = 0; i < selects.length; i++)
        {
            global::Array rows = ((global::Array) (global::Reflect.field(selects[i], "rows")) );
            global::Array<object> data = new global::Array<object>();
            for (int j = 0; j < rows.length; j++)
            {
                object one = new haxe.lang.DynamicObject();
                global::Reflect.setField(one, "Id", global::Reflect.field(rows[j], "id"));
                global::Reflect.setField(one, "Request", global::Reflect.field(rows[j], "request"));
                global::Reflect.setField(one, "Award", global::Reflect.field(rows[j], "award"));
                global::Reflect.setField(one, "State", ( (global::haxe.lang.Runtime.eq(global::Reflect.field(rows[j], "state"), "COMPLETED")) ? ("COMPLETED") : ("IN_PROGRESS") ));
                data.push(one);
            }

            object select = new haxe.lang.DynamicObject();
            global::Reflect.setField(select, "Name", global::Reflect.field(selects[i], "name"));
            global::Reflect.setField(select, "Icon", global::Reflect.field(selects[i], "icon"));
            global::Reflect.setField(select, "Type", global::Reflect.field(selects[i], "type"));
            global::Reflect.setField(select, "Contents", global::Reflect.field(selects[i], "contents"));
            global::Reflect.setField(select, "Data", data);
            shown.push(select);
        }

        this.eventOut("HxServicePacksInfo", this.current, shown);
    }

    // The reward row of that id, in any row's selects.
    public virtual object find(object id)
    {
        global::Array<object> names = global::Reflect.fields(this.info);
        for (int n = 0; n < names.length; n++)
        {
            global::Array selects = ((global::Array) (global::Reflect.field(this.info, global::haxe.lang.Runtime.toString(names[n]))) );
            for (int i = 0; i < selects.length; i++)
            {
                global::Array rows = ((global::Array) (global::Reflect.field(selects[i], "rows")) );
                for (int j = 0; j < rows.length; j++)
                {
                    if (global::haxe.lang.Runtime.eq(global::Std.@string(global::Reflect.field(rows[j], "id")), global::Std.@string(id)))
                    {
                        return rows[j];
                    }
                }
            }
        }

        return null;
    }

    public virtual void eventOut(string from, string thingsName, object param)
    {
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{from, "ServicePacks", "click", param, thingsName}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }
}
