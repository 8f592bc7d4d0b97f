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

    public virtual void setRole(object _v)
    {
        this.gold = global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "gold"));
        this.level = global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "level"));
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
