using System;
using haxe.lang;

// The tollgates the player has reached (HxTollgate by gate id), filled from the game server's login answer
// ("tollgates": [{stageId, passStatus}]), and the gate and difficulty the player is in.
public class HxTollgateManager : haxe.lang.HxObject
{
    public HxTollgateManager()
    {
        HxTollgateManager.__hx_ctor(this);
    }

    public HxTollgateManager(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxTollgateManager __temp_me1)
    {
        __temp_me1.tollgates = new haxe.lang.DynamicObject();
    }

    public static HxTollgateManager instance()
    {
        if ((HxTollgateManager.m_instance == null))
        {
            HxTollgateManager.m_instance = new HxTollgateManager();
        }

        return HxTollgateManager.m_instance;
    }

    public static HxTollgateManager m_instance;

    public object tollgates;

    public string currentTollgate;

    public string currentDifficulty;

    // The login answer's tollgates; the player stands at the furthest one.
    public virtual void setTollgates(global::Array list)
    {
        for (int i = 0; i < list.length; i++)
        {
            string stageId = global::haxe.lang.Runtime.toString(global::Reflect.field(list[i], "stageId"));
            global::Reflect.setField(this.tollgates, stageId, new HxTollgate(stageId, global::haxe.lang.Runtime.toInt(global::Reflect.field(list[i], "passStatus"))));
        }

        this.currentTollgate = ( "guanqia:" + global::haxe.lang.Runtime.toString(this.getMaxTollgateIndex()) );
    }

    // The gate, or null while the player has not reached it.
    public virtual HxTollgate getTollgateByGateId(string gateId)
    {
        return ((HxTollgate) (global::Reflect.field(this.tollgates, gateId)) );
    }

    // The index of the furthest gate reached.
    public virtual int getMaxTollgateIndex()
    {
        int max = 0;
        global::Array<object> ids = global::Reflect.fields(this.tollgates);
        for (int i = 0; i < ids.length; i++)
        {
            max = System.Math.Max(max, this.getTollgateByGateId(global::haxe.lang.Runtime.toString(ids[i])).index());
        }

        return max;
    }

    // The index of the furthest gate passed (0 when none is).
    public virtual int GetMaxStageIndex()
    {
        int max = 0;
        global::Array<object> ids = global::Reflect.fields(this.tollgates);
        for (int i = 0; i < ids.length; i++)
        {
            HxTollgate gate = this.getTollgateByGateId(global::haxe.lang.Runtime.toString(ids[i]));
            if (( gate.getPassStatus() >= HxTollgateType.LEVEL_PASS ))
            {
                max = System.Math.Max(max, gate.index());
            }
        }

        return max;
    }

    public virtual string getCurrentTollgate()
    {
        return this.currentTollgate;
    }

    // (No caller passes __temp_flag.)
    public virtual void setCurrentTollgate(string gateId, haxe.lang.Null<bool> __temp_flag)
    {
        this.currentTollgate = gateId;
    }

    public virtual void setCurrentDifficulty(string diff, haxe.lang.Null<bool> __temp_flag)
    {
        this.currentDifficulty = diff;
    }
}
