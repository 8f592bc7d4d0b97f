/*
 * Holds the signed-in role's numbers as one shared instance that other classes read and update.
 * setRole copies every field from the login data. refreshPurse and refreshLevel change a few
 * fields from later server answers, and each sends the result to the screen through refreshTopInfo
 * as one Player_Info_Init message to root. Before setRole, gold and the other numbers are 0 except
 * level, which is 1, and userId and nickname are null.
 */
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
        // Level starts at 1, so before login any answer to refreshLevel with level 2 or more
        // raises it and plays the effect.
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

    public int money;

    public int vipLevel;

    public int camp;

    public int stamina;

    public int maxStamina;

    public int hp;

    public int maxHp;

    public int health;

    public int maxHealth;

    public object root;

    /// <summary>
    /// Every field is overwritten, including level, so unlike refreshLevel this can lower it;
    /// nothing is sent to the screen until refreshTopInfo is called.
    /// </summary>
    public virtual void setRole(object _v)
    {
        this.gold = global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "gold"));
        this.level = global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "level"));
        // The userId goes through Std.string, so it is text, which HxRanking compares with a row's
        // id taken as a string.
        this.userId = global::Std.@string(global::Reflect.field(_v, "userId"));
        this.nickname = global::haxe.lang.Runtime.toString(global::Reflect.field(_v, "nickname"));
        this.sex = global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "sex"));
        this.geste = global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "geste"));
        this.fightPower = global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "fightPower"));
        this.money = global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "money"));
        this.vipLevel = global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "vipLevel"));
        this.camp = global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "camp"));
        this.stamina = global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "stamina"));
        this.maxStamina = global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "maxStamina"));
        this.hp = global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "hp"));
        this.maxHp = global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "maxHp"));
        this.health = global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "health"));
        this.maxHealth = global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "maxHealth"));
    }

    // The main scene's top info (Top_Info_Main_Role, through Main_Scence_On_Init_Msg_Come's Player_Info_Init).
    public virtual void refreshTopInfo()
    {
        object info = new haxe.lang.DynamicObject();
        global::Reflect.setField(info, "Hp", this.hp);
        global::Reflect.setField(info, "MaxHp", this.maxHp);
        global::Reflect.setField(info, "Health", this.health);
        global::Reflect.setField(info, "MaxHealth", this.maxHealth);
        global::Reflect.setField(info, "Stamina", this.stamina);
        global::Reflect.setField(info, "MaxStamina", this.maxStamina);
        global::Reflect.setField(info, "Power", this.fightPower);
        global::Reflect.setField(info, "Level", this.level);
        global::Reflect.setField(info, "Gold", this.gold);
        global::Reflect.setField(info, "Money", this.money);
        global::Reflect.setField(info, "Exploit", this.geste);
        // A sex of 2 shows as Female, and any other value shows as Male.
        global::Reflect.setField(info, "HeroSex", ( (this.sex == 2) ? ("Female") : ("Male") ));
        global::Reflect.setField(info, "Type", this.camp);
        global::Reflect.setField(info, "VIP_Level", this.vipLevel);
        // The info travels as EventParam, with EventFrom set to HxRoleUser and EventThingsName set
        // to Player_Info_Init.
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, ((global::Array) (new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{((object) ("HxRoleUser") ), ((object) ("Main_Scence_Init") ), ((object) ("click") ), info, ((object) ("Player_Info_Init") )}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))})) ));
    }

    // The purse of a server answer: what the role has left after paying.
    public virtual void refreshPurse(object purse)
    {
        // Only the fields the purse carries are changed, e.g. {gold: 30} sets gold to 30 and
        // leaves money and geste as they were.
        if (global::Reflect.hasField(purse, "gold"))
        {
            this.gold = global::haxe.lang.Runtime.toInt(global::Reflect.field(purse, "gold"));
        }

        if (global::Reflect.hasField(purse, "money"))
        {
            this.money = global::haxe.lang.Runtime.toInt(global::Reflect.field(purse, "money"));
        }

        if (global::Reflect.hasField(purse, "geste"))
        {
            this.geste = global::haxe.lang.Runtime.toInt(global::Reflect.field(purse, "geste"));
        }

        // The top info is sent again even when the purse held none of the three fields.
        this.refreshTopInfo();
    }

    // A server answer's role level ({level}): a higher one is the role's new level, and the main menu plays the level-up effect.
    public virtual void refreshLevel(object content)
    {
        object lv = global::Reflect.field(content, "level");
        // A missing level, or one not above the current level, changes nothing and sends nothing,
        // e.g. at level 5 an answer of 5 does nothing while 6 plays LevelUp once.
        if (( ( lv != null ) && ( global::haxe.lang.Runtime.toInt(lv) > this.level ) ))
        {
            this.level = global::haxe.lang.Runtime.toInt(lv);
            // LevelUp receives the answer's raw value, not the converted int.
            HxMainMenu.instance().LevelUp(lv);
            this.refreshTopInfo();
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

    // The copper (贝里) the role has.
    public virtual int getcopper()
    {
        return this.money;
    }

    public static string getUserId()
    {
        return HxRoleUser.instance().userId;
    }

    public virtual int getgold()
    {
        return this.gold;
    }

    public virtual int getLevel()
    {
        // HxPointGift compares this with a gift's level, so the gift opens at exactly that level.
        return this.level;
    }
}
