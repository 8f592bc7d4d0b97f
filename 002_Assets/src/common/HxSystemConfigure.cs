using System;
using haxe.lang;

// The player's page (WIN_Setting): the role's info, and buying hp (a small or a big package, by count), stamina and
// health with diamonds. Stamina's and health's price and times left come from the game server as their page opens;
// a buy with too few diamonds shows its tip and asks nothing. The main menu opens the page (UISettingPage).
public class HxSystemConfigure : haxe.lang.HxObject
{
    public HxSystemConfigure()
    {
        HxSystemConfigure.__hx_ctor(this);
    }

    public HxSystemConfigure(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxSystemConfigure __temp_me1)
    {
        __temp_me1.buyInfo = new haxe.lang.DynamicObject();
    }

    public static HxSystemConfigure instance()
    {
        if ((HxSystemConfigure.m_instance == null))
        {
            HxSystemConfigure.m_instance = new HxSystemConfigure();
        }

        return HxSystemConfigure.m_instance;
    }

    public static HxSystemConfigure m_instance;

    public object root;

    // The hp packages' prices in diamonds: small (PackageType 0), big (1).
    public static global::Array<int> HP_PRICES = new global::Array<int>(new int[]{10, 50});

    // The server's buy info by what it buys (Stamina, Health): {price, amount, timesLeft}.
    public object buyInfo;

    public virtual void MenuOpen()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_Setting) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    // The role's info on the page (Player_Detail_Info_Page), after the purse or the role changes (no caller passes a type).
    public virtual void refreshUserInfo(haxe.lang.Null<int> type)
    {
        HxRoleUser role = HxRoleUser.instance();
        Hx_Hero_HeroModel hero = Hx_Hero_HeroManager.instance().getRoleHero().hmodel;
        object info = new haxe.lang.DynamicObject();
        global::Reflect.setField(info, "Hp", role.hp);
        global::Reflect.setField(info, "MaxHp", role.maxHp);
        global::Reflect.setField(info, "Health", role.health);
        global::Reflect.setField(info, "MaxHealth", role.maxHealth);
        global::Reflect.setField(info, "Stamina", role.stamina);
        global::Reflect.setField(info, "MaxStamina", role.maxStamina);
        global::Reflect.setField(info, "Exp", HxHangUp.instance().nowExp);
        global::Reflect.setField(info, "MaxExp", HxHangUp.instance().maxExp);
        global::Reflect.setField(info, "VIP_Level", role.vipLevel);
        global::Reflect.setField(info, "VipTip", HxTEXT.OneString(3604).Replace("$X$", global::Std.@string(role.vipLevel)));
        global::Reflect.setField(info, "Level", role.level);
        global::Reflect.setField(info, "Name", role.nickname);
        global::Reflect.setField(info, "Profession", HxConstant.getCareerbyIndex(global::haxe.lang.Runtime.toInt(hero.getCareer())));
        global::Reflect.setField(info, "Qualification", HxConstant.getColorbyIndex(hero.getQuality()));
        global::Reflect.setField(info, "Color", HxConstant.getEColorbyIndex(hero.getQuality()));
        global::Reflect.setField(info, "HeadBmp", global::haxe.Json.parse(global::haxe.lang.Runtime.toString(global::Reflect.field(hero.so, "point"))));
        this.eventOut(info, "Init");
    }

    public virtual void UICreated(object Mark)
    {
        this.refreshUserInfo(default(haxe.lang.Null<int>));
        this.eventOut(null, "Show");
    }

    // The page's buttons (UIPersonInfo): InitHp shows the packages' prices, BuyHp {PackageType, PackageNum} buys;
    // InitStamina / InitHealth ask their buy info, BuyStamina / BuyHealth buy once.
    public virtual void event_in(object _v)
    {
        string name = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true));
        object param = global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true);
        if (( name == "InitHp" ))
        {
            object prices = new haxe.lang.DynamicObject();
            global::Reflect.setField(prices, "SmallPrice", HxSystemConfigure.HP_PRICES[0]);
            global::Reflect.setField(prices, "BigPrice", HxSystemConfigure.HP_PRICES[1]);
            this.eventOut(prices, "InitHp");
        }
        else if (( name == "BuyHp" ))
        {
            int packageType = global::haxe.lang.Runtime.toInt(global::Reflect.field(param, "PackageType"));
            int num = global::haxe.lang.Runtime.toInt(global::Reflect.field(param, "PackageNum"));
            if (this.canPay(( HxSystemConfigure.HP_PRICES[packageType] * num )))
            {
                HxMessageManager.send(HxMessageCode.U_BUY_HP, ( ( ( "{\"type\":" + global::Std.@string(packageType) ) + ",\"num\":" ) + global::Std.@string(num) ) + "}");
            }
        }
        else if (( ( name == "InitStamina" ) || ( name == "InitHealth" ) ))
        {
            HxMessageManager.send(( (( name == "InitStamina" )) ? (HxMessageCode.D_STAMINA_INFO) : (HxMessageCode.D_HEALTH_INFO) ), "{}");
        }
        else if (( ( name == "BuyStamina" ) || ( name == "BuyHealth" ) ))
        {
            if (this.canPay(global::haxe.lang.Runtime.toInt(global::Reflect.field(global::Reflect.field(this.buyInfo, name.Substring(3)), "price"))))
            {
                HxMessageManager.send(( (( name == "BuyStamina" )) ? (HxMessageCode.U_BUY_STAMINA) : (HxMessageCode.U_BUY_HEALTH) ), "{}");
            }
        }
    }

    // Whether the role has the diamonds; if not, the tip.
    public virtual bool canPay(int price)
    {
        if (( HxRoleUser.instance().money < price ))
        {
            HxMessageManager.Notice(HxTEXT.OneString(3601), null);
            return false;
        }

        return true;
    }

    // A buy info answer (content: {price, amount, timesLeft}) for Stamina or Health: its page says what the diamonds buy.
    public virtual void D_BuyInfo(object _v, string kind)
    {
        object info = global::Reflect.field(_v, "content");
        object page = new haxe.lang.DynamicObject();
        bool ok = ( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) == 0 );
        global::Reflect.setField(page, "Result", ok);
        if (ok)
        {
            global::Reflect.setField(this.buyInfo, kind, info);
            global::Reflect.setField(page, "Title", HxTEXT.OneString(( (( kind == "Stamina" )) ? (3602) : (3603) )).Replace("$X$", global::Std.@string(global::Reflect.field(info, "price"))).Replace("$Y$", global::Std.@string(global::Reflect.field(info, "amount"))));
            global::Reflect.setField(page, "TimesLeft", global::Reflect.field(info, "timesLeft"));
        }

        this.eventOut(page, "Init" + kind);
    }

    // A buy answer (content: the role's new hp, stamina or health, and its purse): the page and the top info show them.
    public virtual void D_Buy(object _v)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        object content = global::Reflect.field(_v, "content");
        HxRoleUser role = HxRoleUser.instance();
        role.hp = ( (global::Reflect.hasField(content, "hp")) ? (global::haxe.lang.Runtime.toInt(global::Reflect.field(content, "hp"))) : (role.hp) );
        role.stamina = ( (global::Reflect.hasField(content, "stamina")) ? (global::haxe.lang.Runtime.toInt(global::Reflect.field(content, "stamina"))) : (role.stamina) );
        role.health = ( (global::Reflect.hasField(content, "health")) ? (global::haxe.lang.Runtime.toInt(global::Reflect.field(content, "health"))) : (role.health) );
        role.refreshPurse(global::Reflect.field(content, "purse"));
        this.refreshUserInfo(default(haxe.lang.Null<int>));
    }

    public virtual void eventOut(object param, string thingsName)
    {
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{"HxSettingPage", "SettingPage", "click", param, thingsName}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }
}
