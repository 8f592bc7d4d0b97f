using System;
using haxe.lang;

// The pill soul (type 2) and the loyalty heart (type 1): the main menu opens their window behind the loading sign.
// The game server holds the role's four pill souls (6001: qixue 1, attack 2, defence 3, speed 4, each with its
// level, experience and text) and its heart (6002: level, experience, effects and the pills held), which the pills
// raise (6003).
public class HxDrugSoulAndHeart : haxe.lang.HxObject
{
    public HxDrugSoulAndHeart()
    {
        HxDrugSoulAndHeart.__hx_ctor(this);
    }

    public HxDrugSoulAndHeart(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxDrugSoulAndHeart __temp_me1)
    {
    }

    public static HxDrugSoulAndHeart instance()
    {
        if ((HxDrugSoulAndHeart.m_instance == null))
        {
            HxDrugSoulAndHeart.m_instance = new HxDrugSoulAndHeart();
        }

        return HxDrugSoulAndHeart.m_instance;
    }

    public static HxDrugSoulAndHeart m_instance;

    public object root;

    // The pill souls of the last answer [{type, level, exp, maxExp, des}].
    public global::Array souls;

    public virtual void initDrugHeartAndSoul(int type)
    {
        if ((type == 1))
        {
            object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_Loyalty) )}));
            HxCreate.Create(args, default(haxe.lang.Null<bool>));
        }
        else
        {
            object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_DanSoul) )}));
            HxCreate.Create(args, default(haxe.lang.Null<bool>));
        }
    }

    // The window is up: the loading sign that the menu showed goes; the window shows and asks for its data.
    public virtual void UICreated(object Mark)
    {
        HxLoading.Release(HxLoading.Common, default(haxe.lang.Null<bool>));
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(Mark, "WinId")) == HxWinIds.WIN_Loyalty ))
        {
            this.eventOut("HxLoyaltyShowClose", "Loyalty", "Show", null);
            HxMessageManager.send(HxMessageCode.D_DRUG_HEART, "{}");
        }
        else
        {
            this.eventOut("HxDanSoulShowClose", "DanSoul", "Show", null);
            HxMessageManager.send(HxMessageCode.D_DRUG_SOUL, "{}");
        }
    }

    public virtual void event_in(object _v)
    {
        object node = global::haxe.lang.Runtime.getField(_v, "EventNode", 434762524, true);
        object name = global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
        object param = global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true);
        if (global::haxe.lang.Runtime.eq(name, "Hide"))
        {
            this.eventOut(( (global::haxe.lang.Runtime.eq(node, "DanSoul")) ? ("HxDanSoulShowClose") : ("HxLoyaltyShowClose") ), global::Std.@string(node), "Hide", null);
        }
        else if (global::haxe.lang.Runtime.eq(name, "View"))
        {
            for (int i = 0; ( this.souls != null ) && ( i < this.souls.length ); i++)
            {
                if (global::haxe.lang.Runtime.eq(global::Reflect.field(this.souls[i], "type"), param))
                {
                    this.eventOut("HxDanSoulShowTip", "DanSoul", "ShowTips", global::Reflect.field(this.souls[i], "des"));
                }
            }
        }
        else if (global::haxe.lang.Runtime.eq(name, "CheckInfo"))
        {
            this.eventOut("HxLoyaltyShowTip", "Loyalty", "Show", HxTEXT.OneString(6001));
        }
        else if (global::haxe.lang.Runtime.eq(name, "Upgrade"))
        {
            HxDrugSoulAndHeart.upgrade(HxMessageCode.U_DRUG_HEART_UP, global::haxe.lang.Runtime.toInt(param));
        }
    }

    // The answer of 6001 (content: the pill souls): the window's four levels with their experience.
    public virtual void D_Soul(object _v)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        this.souls = ((global::Array) (global::Reflect.field(_v, "content")) );
        object info = new haxe.lang.DynamicObject();
        global::Array<object> names = new global::Array<object>(new object[]{"", "Qixue", "Att", "Def", "Spd"});
        for (int i = 0; i < this.souls.length; i++)
        {
            string kind = global::Std.@string(names[global::haxe.lang.Runtime.toInt(global::Reflect.field(this.souls[i], "type"))]);
            global::Reflect.setField(info, kind + "Lv", global::Reflect.field(this.souls[i], "level"));
            global::Reflect.setField(info, kind + "CurExp", global::Reflect.field(this.souls[i], "exp"));
            global::Reflect.setField(info, kind + "MaxExp", global::Reflect.field(this.souls[i], "maxExp"));
        }

        this.eventOut("HxDanSoul_Init", "DanSoul", "Init", info);
    }

    // The answer of 6002 and 6003 (content: {level, exp, maxExp, curEffect, nextEffect, num}): the heart's window.
    public virtual void D_Heart(object _v)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) == 0 ))
        {
            this.eventOut("HxLoyalty_Init", "Loyalty", "Init", HxDrugSoulAndHeart.levelInfo(global::Reflect.field(_v, "content"), new global::Array<object>(new object[]{"DXLv", "CurDXExp", "MaxDXExp", "CurDXLv", "NxtDXLv", "CurLDNum"})));
        }
    }

    // A level's answer under the names that its window reads (level, exp, maxExp, curEffect, nextEffect, num in turn).
    public static object levelInfo(object content, global::Array<object> names)
    {
        global::Array<object> keys = new global::Array<object>(new object[]{"level", "exp", "maxExp", "curEffect", "nextEffect", "num"});
        object info = new haxe.lang.DynamicObject();
        for (int i = 0; i < keys.length; i++)
        {
            global::Reflect.setField(info, global::Std.@string(names[i]), global::Reflect.field(content, global::Std.@string(keys[i])));
        }

        return info;
    }

    // Spends that many pills on a level (none: a tip, nothing asked).
    public static void upgrade(string code, int num)
    {
        if (( num <= 0 ))
        {
            HxMessageManager.Notice(HxTEXT.OneString(6002), null);
            return ;
        }

        HxMessageManager.send(code, ( "{\"num\":" + num ) + "}");
    }

    public virtual void eventOut(string from, string node, string thingsName, object param)
    {
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{from, node, "click", param, thingsName}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }
}
