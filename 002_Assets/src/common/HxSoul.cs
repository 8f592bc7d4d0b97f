using System;
using haxe.lang;

// The soul change (魂变): the main menu opens its window (window 55, view SoulChange); the game server tells the role's
// six souls (5501: the role's own and five more, each with its name, picture, extra attributes and skill now and after
// the change, the change's condition and whether it is met), the soul the role has and its wing. A head (or a slip on
// the heads) shows that soul; changing asks the server (5502), whose answer is the state again.
public class HxSoul : haxe.lang.HxObject
{
    public HxSoul()
    {
        HxSoul.__hx_ctor(this);
    }

    public HxSoul(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxSoul __temp_me1)
    {
    }

    public static HxSoul instance()
    {
        if ((HxSoul.m_instance == null))
        {
            HxSoul.m_instance = new HxSoul();
        }

        return HxSoul.m_instance;
    }

    public static HxSoul m_instance;

    public object root;

    // The server's state {index, wing, souls: [{name, point, adds, skill, towardAdds, towardSkill, condition, can}]}.
    public object state;

    // The soul shown.
    public int shown;

    // The phone's wing setting (the login's showWing), which the window keeps when it closes.
    public bool showWing = true;

    public virtual void OpenPanel()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_SoulChange) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
        this.state = null;
        this.eventOut("HxSoulChangeShowHide", "Show", null);
        HxMessageManager.send(HxMessageCode.D_GET_SOUL, "{}");
    }

    public virtual void event_in(object _v)
    {
        object name = global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
        if (global::haxe.lang.Runtime.eq(name, "Hide"))
        {
            this.eventOut("HxSoulChangeShowHide", "Hide", null);
        }
        else if (( this.state == null ))
        {
            return ;
        }
        else if (global::haxe.lang.Runtime.eq(name, "HeroChange"))
        {
            this.soulInit(global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true)));
        }
        else if (global::haxe.lang.Runtime.eq(name, "SoulChange"))
        {
            HxMessageManager.send(HxMessageCode.U_SOUL_CHANGE, ( "{\"index\":" + this.shown ) + "}");
        }
        else if (global::haxe.lang.Runtime.eq(name, "ShowWingBox"))
        {
            this.showWing = !this.showWing;
            object param = new haxe.lang.DynamicObject();
            global::Reflect.setField(param, "ShowWing", this.showWing);
            global::Reflect.setField(param, "WingTexturename", null);
            this.eventOut("HxSoulChangeInit", "ShowWing", param);
        }
    }

    // The answer of 5501 and 5502: the state; the window shows the role's soul, or after a change the soul changed.
    public virtual void D_Soul(object _v, bool changed)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        this.state = global::Reflect.field(_v, "content");
        if (global::Reflect.hasField(this.state, "purse"))
        {
            HxRoleUser.instance().refreshPurse(global::Reflect.field(this.state, "purse"));
        }

        this.soulInit(( (changed) ? (this.shown) : (global::haxe.lang.Runtime.toInt(global::Reflect.field(this.state, "index"))) ));
    }

    // The window's Init for soul i: the soul, its skill now (sh_skill) and after the change.
    public virtual void soulInit(int i)
    {
        this.shown = i;
        object soul = ((global::Array) (global::Reflect.field(this.state, "souls")) )[i];
        object skill = HxDataManager.instance().getRow("sh_skill", "id", global::Reflect.field(soul, "skill"));
        object toward = HxDataManager.instance().getRow("sh_skill", "id", global::Reflect.field(soul, "towardSkill"));
        object init = new haxe.lang.DynamicObject();
        global::Reflect.setField(init, "Index", i);
        global::Reflect.setField(init, "Sex", HxRoleUser.instance().getsex());
        global::Reflect.setField(init, "NickName", global::Reflect.field(soul, "name"));
        global::Reflect.setField(init, "Map", global::Reflect.field(soul, "point"));
        global::Reflect.setField(init, "Adds", global::Reflect.field(soul, "adds"));
        global::Reflect.setField(init, "SkillName", global::Reflect.field(skill, "name"));
        global::Reflect.setField(init, "SkillDes", global::Reflect.field(skill, "desc"));
        global::Reflect.setField(init, "SkillPoint", global::haxe.Json.parse(global::Std.@string(global::Reflect.field(skill, "point"))));
        global::Reflect.setField(init, "TargetPoint", global::haxe.Json.parse(global::Std.@string(global::Reflect.field(skill, "targetPoint"))));
        global::Reflect.setField(init, "TowardAdds", global::Reflect.field(soul, "towardAdds"));
        global::Reflect.setField(init, "TowardSkillName", global::Reflect.field(toward, "name"));
        global::Reflect.setField(init, "TowardSkillDes", global::Reflect.field(toward, "desc"));
        global::Reflect.setField(init, "TowardSkillPoint", global::haxe.Json.parse(global::Std.@string(global::Reflect.field(toward, "point"))));
        global::Reflect.setField(init, "Condition", global::Reflect.field(soul, "condition"));
        global::Reflect.setField(init, "BtnShow", global::haxe.lang.Runtime.toBool(global::Reflect.field(soul, "can")));
        global::Reflect.setField(init, "WingTexturename", global::Reflect.field(this.state, "wing"));
        global::Reflect.setField(init, "ShowWingBox", this.showWing);
        this.eventOut("HxSoulChangeInit", "Init", init);
    }

    // A frame later (event_out_asyn): the slip's message goes on to the other heads, which the new index must not reach.
    public virtual void eventOut(string from, string thingsName, object param)
    {
        global::haxe.lang.Runtime.callField(this.root, "event_out_asyn", 1369666525, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{from, "SoulChange", "click", param, thingsName}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }
}
