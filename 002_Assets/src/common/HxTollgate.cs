using System;
using haxe.lang;

// One tollgate (gate, "guanqia:N") the player has reached: its pass status from the game server and its
// sample (name, chapter, rewards by difficulty) from the point table (sh_point).
public class HxTollgate : haxe.lang.HxObject
{
    public HxTollgate(string stageId, int passStatus)
    {
        HxTollgate.__hx_ctor(this, stageId, passStatus);
    }

    public HxTollgate(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxTollgate __temp_me1, string stageId, int passStatus)
    {
        __temp_me1.stageId = stageId;
        __temp_me1.passStatus = passStatus;
        __temp_me1.so = HxDataManager.instance().getPointSO(stageId);
    }

    public string stageId;

    public int passStatus;

    public object so;

    public virtual int getPassStatus()
    {
        return this.passStatus;
    }

    public virtual int getAreaId()
    {
        return global::haxe.lang.Runtime.toInt(global::Reflect.field(this.so, "areaId"));
    }

    public virtual string getName()
    {
        return global::haxe.lang.Runtime.toString(global::Reflect.field(this.so, "name"));
    }

    // The gate's reward ids, one a difficulty: EASY, NORMAL, HARD.
    public virtual global::Array getRewardArr()
    {
        object rewards = global::haxe.Json.parse(global::haxe.lang.Runtime.toString(global::Reflect.field(this.so, "rewards")));
        return new global::Array<object>(new object[]{global::Reflect.field(rewards, "EASY"), global::Reflect.field(rewards, "NORMAL"), global::Reflect.field(rewards, "HARD")});
    }

    // N of "guanqia:N".
    public virtual int index()
    {
        return global::Std.parseInt(global::haxe.lang.Runtime.toString(global::haxe.lang.StringExt.split(this.stageId, ":")[1])).@value;
    }
}
