using System;
using haxe.lang;

// The sweep behind HxSweep: the lists of the goods to sweep for by type (the bag's fragments and stones, by their
// item's sweep type), the sweep itself (a message to the game server) and its cool-down (CDTime, ms left).
public class HxSweepControl : haxe.lang.HxObject
{
    public HxSweepControl()
    {
        HxSweepControl.__hx_ctor(this);
    }

    public HxSweepControl(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxSweepControl __temp_me1)
    {
        __temp_me1.initType = 1;
        __temp_me1.CDTime = 0;
    }

    public static HxSweepControl instance()
    {
        if ((HxSweepControl.m_instance == null))
        {
            HxSweepControl.m_instance = new HxSweepControl();
        }

        return HxSweepControl.m_instance;
    }

    public static HxSweepControl m_instance;

    public HxSweep sweep;

    // The type the window opens with.
    public int initType;

    public int CDTime;

    // The item swept for.
    public string sweepId;

    // The type whose list the window shows (the last list made).
    public int showType;

    // Nothing to set up before the window opens: the cool-down comes with it (initSweepCD).
    public virtual void init()
    {
    }

    // Asks the game server for the cool-down as the window opens; the answer comes to D_SweepTime.
    public virtual void initSweepCD()
    {
        HxMessageManager.send(HxMessageCode.D_GET_SWEEP_TIME, ("{ \"playerId\":\"" + HxRoleUser.instance().userId) + "\"}");
    }

    // The cool-down answer (content: the ms left): the window gets the list of its type and the cool-down, and shows.
    public virtual void D_SweepTime(object _v)
    {
        this.CDTime = global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "content"));
        if (( this.CDTime > 0 ))
        {
            HxTimer.Register(this);
        }

        HxLoading.Release(HxLoading.Sweep, default(haxe.lang.Null<bool>));
        object init = new haxe.lang.DynamicObject();
        global::Reflect.setField(init, "Type", this.initType);
        global::Reflect.setField(init, "List", this.getSweepList(this.initType, null));
        global::Reflect.setField(init, "CDTime", HxMainPromptBean.getFormatTime(((double) (this.CDTime) )));
        this.sweep.sweepOut(new haxe.lang.Null<int>(HxSweep.Sweep_Init, true), init);
        this.sweep.sweepOut(new haxe.lang.Null<int>(HxSweep.Sweep_Show, true), null);
    }

    // The goods of that sweep type (from goods, or the bag's when null), as the list shows them.
    public virtual global::Array getSweepList(int type, global::Array goods)
    {
        this.showType = type;
        global::Array from = ( (( goods == null )) ? (HxBagControl.instance().goods) : (goods) );
        global::Array<object> list = new global::Array<object>();
        for (int i = 0; i < from.length; i++)
        {
            Hx_Goods_Goods g = ((Hx_Goods_Goods) (from[i]) );
            if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(g.proto, "sweep")) == type ))
            {
                list.push(this.getGoodsSample(g, g.getAmount()));
            }
        }

        return list;
    }

    public virtual object getGoodsSample(Hx_Goods_Goods g, int amount)
    {
        object sample = new haxe.lang.DynamicObject();
        global::Reflect.setField(sample, "Id", g.protoId);
        global::Reflect.setField(sample, "Name", g.getName());
        global::Reflect.setField(sample, "Color", HxConstant.getEColorbyIndex(g.getQuality()));
        global::Reflect.setField(sample, "HeadPoint", g.getPoint());
        global::Reflect.setField(sample, "Amount", amount);
        return sample;
    }

    // Sweeps times for the good of param (a list entry's Id: its proto id; the window's sweep buttons send none: the first
    // good of the list shown); while cooling down, the cool-down tip instead.
    public virtual void beginMoupup(object param, int times)
    {
        if (( this.CDTime > 0 ))
        {
            this.sweep.sweepOut(new haxe.lang.Null<int>(HxSweep.Sweep_SweepCool, true), ((int) (global::System.Math.Ceiling(((double) (this.CDTime) ) / 60000))));
            return ;
        }

        global::Array shown = ( (( param == null )) ? (this.getSweepList(this.showType, null)) : (null) );
        if (( ( shown != null ) && ( shown.length == 0 ) ))
        {
            HxMessageManager.Notice(HxTEXT.OneString(163), null);
            return ;
        }

        param = ( (( shown == null )) ? (param) : (global::Reflect.field(shown[0], "Id")) );
        HxLoading.Register(HxLoading.Sweep, default(haxe.lang.Null<bool>));
        this.sweepId = global::Std.@string(param);
        HxMessageManager.send(HxMessageCode.U_SWEEP, ((("{ \"protoId\":\"" + this.sweepId) + "\",\"times\":") + global::Std.@string(times)) + "}");
    }

    // The sweep answer (content: {goods: [{protoId, amount}] gained, time: the cool-down in ms}): the goods go to the
    // bag, the result shows, the list of the swept good's type refreshes.
    public virtual void D_Sweep(object _v)
    {
        HxLoading.Release(HxLoading.Sweep, default(haxe.lang.Null<bool>));
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            HxMessageManager.Notice(HxTEXT.OneString(163), null);
            return ;
        }

        object content = global::Reflect.field(_v, "content");
        global::Array gained = ((global::Array) (global::Reflect.field(content, "goods")) );
        global::Array<object> result = new global::Array<object>();
        for (int i = 0; i < gained.length; i++)
        {
            Hx_Goods_Goods g = HxBagControl.instance().gain(gained[i]);
            int amount = global::haxe.lang.Runtime.toInt(global::Reflect.field(gained[i], "amount"));
            result.push(this.getGoodsSample(g, amount));
        }

        this.CDTime = global::haxe.lang.Runtime.toInt(global::Reflect.field(content, "time"));
        if (( this.CDTime > 0 ))
        {
            HxTimer.Register(this);
        }

        this.sweep.sweepOut(new haxe.lang.Null<int>(HxSweep.Sweep_Sweep, true), result);
        this.sweep.sweepOut(new haxe.lang.Null<int>(HxSweep.Sweep_Result, true), null);
        int type = global::haxe.lang.Runtime.toInt(global::Reflect.field(HxDataManager.instance().getItemSO(this.sweepId), "sweep"));
        this.sweep.sweepOut(new haxe.lang.Null<int>(type, true), this.getSweepList(type, null));
    }

    // Clears the cool-down for gold; the answer comes to D_ClearCD.
    public virtual void clearCD()
    {
        HxMessage msg = new HxMessage();
        msg.code = HxMessageCode.U_SWEEP_CLEAR_TIME;
        HxMessageManager.instance().sendMessage(msg.gcontent());
    }

    // The clear answer (content: the purse left).
    public virtual void D_ClearCD(object _v)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) == 0 ))
        {
            this.CDTime = 0;
            HxTimer.Release(this);
            HxRoleUser.instance().refreshPurse(global::Reflect.field(_v, "content"));
            HxMessageManager.Notice(HxTEXT.OneString(148), null);
        }
        else
        {
            HxMessageManager.Notice(HxTEXT.OneString(149), null);
        }
    }

    public virtual void TimeRunning(int _time)
    {
        this.CDTime -= _time;
        if (( this.CDTime <= 0 ))
        {
            this.CDTime = 0;
            HxTimer.Release(this);
        }
    }
}
