using System;
using haxe.lang;

// The signed-in role, filled from the game server's login answer.
public class HxRoleUser : haxe.lang.HxObject
{
    public HxRoleUser()
    {
        HxRoleUser.__hx_ctor(this);
    }

    public HxRoleUser(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxRoleUser __temp_me1)
    {
        __temp_me1.gold = 0;
        __temp_me1.level = 1;
    }

    public static HxRoleUser instance()
    {
        if ((HxRoleUser.m_instance == null))
        {
            HxRoleUser.m_instance = new HxRoleUser();
        }

        return HxRoleUser.m_instance;
    }

    public static HxRoleUser m_instance;

    public int gold;

    public int level;

    public string userId;

    public string nickname;

    public int sex;

    public int geste;

    public int fightPower;

    public virtual void setRole(object _v)
    {
        this.gold = global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "gold"));
        this.level = global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "level"));
        this.userId = global::Std.@string(global::Reflect.field(_v, "userId"));
        this.nickname = global::haxe.lang.Runtime.toString(global::Reflect.field(_v, "nickname"));
        this.sex = global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "sex"));
        this.geste = global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "geste"));
        this.fightPower = global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "fightPower"));
    }

    // The purse of a server answer: what the role has left after paying.
    public virtual void refreshPurse(object purse)
    {
        this.gold = global::haxe.lang.Runtime.toInt(global::Reflect.field(purse, "gold"));
    }

    // A server answer's role level ({level}): a higher one is the role's new level, and the main menu plays the level-up effect.
    public virtual void refreshLevel(object content)
    {
        object lv = global::Reflect.field(content, "level");
        if (( ( lv != null ) && ( global::haxe.lang.Runtime.toInt(lv) > this.level ) ))
        {
            this.level = global::haxe.lang.Runtime.toInt(lv);
            HxMainMenu.instance().LevelUp(lv);
        }
    }

    public static string getNickName()
    {
        return HxRoleUser.instance().nickname;
    }

    public virtual int getsex()
    {
        return this.sex;
    }

    public virtual int getGeste()
    {
        return this.geste;
    }

    public virtual int getSumFightPower(haxe.lang.Null<bool> refresh)
    {
        return this.fightPower;
    }

    public virtual int getgold()
    {
        return this.gold;
    }

    public virtual int getLevel()
    {
        return this.level;
    }
}
