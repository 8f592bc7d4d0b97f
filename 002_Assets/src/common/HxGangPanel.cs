using System;
using haxe.lang;

// The player's gang page (window 11, view Tong_Page; its scripts send EventNode TongPanel and read, through
// tong_page_on_message_come, EventFrom HxTongPanel and one EventFrom a page): the tabs ask the game server for their
// page. The gang's info (HxTongInfo, 1111): the gang, its notice, the members and the player; a member's menu kicks
// (1112), hands over the leadership (1113) or shows the member's equipment; leaving (1114), deleting the gang (1115),
// the notice (1116), the salary (1117), the invitation (1118). Its prestige (HxWeiMing, 1131): a chapter's gates with
// the flags activated (1132), the world map's stage data. The soul balls (HxWuhon, 1141): the balls, the members'
// soul, strengthening (1142). The dojo (HxDoJo, 1151): the enemy, its quality up free or for gold (1152), the famous
// general (1153), helping a member (1154), asking one for help (1155), refusing a helper (1156), the challenge (1157,
// a fight). The news (HxDynamic, 1121): the applications to the gang, dealt with one by one (1122) or cleared (1119).
// The main menu's buff tips ask it the prestige of a gate and the gang's addition.
public class HxGangPanel : haxe.lang.HxObject
{
    public HxGangPanel()
    {
        HxGangPanel.__hx_ctor(this);
    }

    public HxGangPanel(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxGangPanel __temp_me1)
    {
    }

    public static HxGangPanel instance()
    {
        if ((HxGangPanel.m_instance == null))
        {
            HxGangPanel.m_instance = new HxGangPanel();
        }

        return HxGangPanel.m_instance;
    }

    public static HxGangPanel m_instance;

    public object root;

    public bool open;

    // The player in the gang (PersonalInfo), the prestige's gates [{GateId, Active, Des}] and the chapter shown, the
    // soul balls' answer, the dojo's answer, the notice being sent.
    public object me;

    public global::Array gates;

    public int chapter;

    public object wuhon;

    public object dojo;

    public string notice;

    public virtual void MenuOpen()
    {
        HxCreate.Create(new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_Tong_Page) )})), default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
        if (global::haxe.lang.Runtime.eq(global::Reflect.field(Mark, "WinId"), HxWinIds.WIN_Tong_Page))
        {
            this.open = true;
            this.eventOut("HxTongPanel", "Show", "Tong");
            HxGangPanel.send(HxMessageCode.D_GANG_INFO, null);
        }
    }

    public virtual void event_in(object _v)
    {
        string from = global::Std.@string(global::haxe.lang.Runtime.getField(_v, "EventFrom", 346197636, true));
        string name = global::Std.@string(global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true));
        object param = global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true);
        if (( from == "UITongPanel" ))
        {
            this.close();
            HxFoundGang.instance().ClosePanel();
        }
        else if (( from == "UITongInfo" ))
        {
            this.tongInfo(name, param);
        }
        else if (( from == "UIWeiMing" ))
        {
            if (( name == "Show" ))
            {
                HxGangPanel.send(HxMessageCode.D_GANG_WEIMING, null);
            }
            else if (( name == "ChangePage" ))
            {
                this.loadChapter(global::haxe.lang.Runtime.toInt(param));
            }
            else if (( name == "CheckGateInfo" ))
            {
                string des = this.getGateWeiMing(global::Std.@string(param), new haxe.lang.Null<bool>(false, true));
                this.eventOut("HxWeiMing", "CheckGateInfo", ( (( des == "" )) ? (HxTEXT.OneString(1131)) : (des) ));
            }
            else if (( name == "Activation" ))
            {
                HxGangPanel.send(HxMessageCode.U_GANG_WEIMING_ACTIVE, HxGangPanel.obj("gateId", param));
            }
        }
        else if (( from == "UIWuhon" ))
        {
            if (( name == "Show" ))
            {
                HxGangPanel.send(HxMessageCode.D_GANG_WUHON, null);
            }
            else if (( name == "BallInfo" ))
            {
                this.eventOut("HxWuhon", "BallInfo", ((global::Array) (global::Reflect.field(this.wuhon, "BallInfo")) )[global::haxe.lang.Runtime.toInt(param)]);
            }
            else if (( name == "StrengthenWindowInfo" ))
            {
                this.eventOut("HxWuhon", "StrengthenWindowInfo", ((global::Array) (global::Reflect.field(this.wuhon, "Strengthen")) )[global::haxe.lang.Runtime.toInt(param)]);
            }
            else if (( name == "WuhonStrengthen" ))
            {
                HxGangPanel.send(HxMessageCode.U_GANG_WUHON_STRENGTHEN, HxGangPanel.obj("type", param));
            }
        }
        else if (( from == "UIDoJo" ))
        {
            this.doJo(name, param);
        }
        else if (( from == "UIDynamic" ))
        {
            if (( name == "Show" ))
            {
                HxGangPanel.send(HxMessageCode.D_GANG_DYNAMIC, null);
            }
            else if (( name == "Apply" ))
            {
                HxGangPanel.send(HxMessageCode.U_GANG_APPLY_DEAL, HxGangPanel.obj("playerId", global::Reflect.field(param, "PlayerId"), "operate", global::Reflect.field(param, "Operate")));
            }
        }
    }

    public virtual void tongInfo(string name, object param)
    {
        if (( name == "Show" ))
        {
            HxGangPanel.send(HxMessageCode.D_GANG_INFO, null);
        }
        else if (( name == "MemberInfo" ))
        {
            HxCheckEquip.instance().look(param);
        }
        else if (( name == "KickOut" ))
        {
            HxGangPanel.send(HxMessageCode.U_GANG_KICK, HxGangPanel.obj("memberId", param));
        }
        else if (( name == "LeaderGiven" ))
        {
            HxGangPanel.send(HxMessageCode.U_GANG_LEADER, HxGangPanel.obj("memberId", param));
        }
        else if (( name == "LeaveTong" ))
        {
            HxGangPanel.send(HxMessageCode.U_GANG_LEAVE, null);
        }
        else if (( name == "TongDelete" ))
        {
            HxGangPanel.send(HxMessageCode.U_GANG_DELETE, null);
        }
        else if (( name == "EditNotice" ))
        {
            this.notice = global::Std.@string(global::Reflect.field(param, "Notice"));
            HxGangPanel.send(HxMessageCode.U_GANG_NOTICE, HxGangPanel.obj("notice", this.notice));
        }
        else if (( name == "GetSalary" ))
        {
            HxGangPanel.send(HxMessageCode.U_GANG_SALARY, null);
        }
        else if (( name == "TongInviteNotice" ))
        {
            HxGangPanel.send(HxMessageCode.U_GANG_INVITE, null);
        }
        else if (( name == "OneKeyClear" ))
        {
            HxGangPanel.send(HxMessageCode.U_GANG_APPLY_CLEAR, null);
        }
    }

    public virtual void doJo(string name, object param)
    {
        if (( name == "Show" ))
        {
            HxGangPanel.send(HxMessageCode.D_GANG_DOJO, null);
        }
        else if (( this.dojo == null ))
        {
            return ;
        }
        else if (( name == "EnemyLvUp" ))
        {
            if (( global::haxe.lang.Runtime.eq(global::Reflect.field(param, "Type"), "Gold") && !this.enoughGold("LvUpGold") ))
            {
                return ;
            }

            HxGangPanel.send(HxMessageCode.U_DOJO_LVUP, HxGangPanel.obj("type", global::Reflect.field(param, "Type")));
        }
        else if (( name == "EnemyLvUpNotice" ))
        {
            this.eventOut("HxDoJo", name, HxGangPanel.obj("Content", HxTEXT.OneString(1152).Replace("$X$", global::Std.@string(global::Reflect.field(this.dojo, "LvUpGold")))));
        }
        else if (( name == "FamousGeneralNotice" ))
        {
            this.eventOut("HxDoJo", name, HxGangPanel.obj("Content", HxTEXT.OneString(1153).Replace("$X$", global::Std.@string(global::Reflect.field(this.dojo, "GeneralGold")))));
        }
        else if (( name == "FamousGeneral" ))
        {
            if (this.enoughGold("GeneralGold"))
            {
                HxGangPanel.send(HxMessageCode.U_DOJO_GENERAL, HxGangPanel.obj("quality", global::Reflect.field(param, "EnemyQuality")));
            }
        }
        else if (( name == "EnemyQualitySelect" ))
        {
            global::Reflect.setField(global::Reflect.field(this.dojo, "EnemyInfo"), "SelectedQuality", global::Reflect.field(param, "EnemyQuality"));
        }
        else if (( name == "Help" ))
        {
            HxGangPanel.send(HxMessageCode.U_DOJO_HELP, HxGangPanel.obj("memberId", global::Reflect.field(param, "MemberId")));
        }
        else if (( name == "RequireHelp" ))
        {
            HxGangPanel.send(HxMessageCode.U_DOJO_REQUIRE_HELP, HxGangPanel.obj("memberId", global::Reflect.field(param, "MemberId")));
        }
        else if (( name == "RefuseHelp" ))
        {
            HxGangPanel.send(HxMessageCode.U_DOJO_REFUSE_HELP, HxGangPanel.obj("memberId", global::Reflect.field(param, "MemberId")));
        }
        else if (( name == "StartChallenge" ))
        {
            HxGangPanel.send(HxMessageCode.U_DOJO_FIGHT, HxGangPanel.obj("quality", global::Reflect.field(param, "EnemyQuality")));
        }
    }

    // The dojo's gold price of that name against the role's gold: too little shows its tip.
    public virtual bool enoughGold(string price)
    {
        if (( HxRoleUser.instance().getgold() < global::haxe.lang.Runtime.toInt(global::Reflect.field(this.dojo, price)) ))
        {
            HxMessageManager.Notice(HxTEXT.OneString(385), null);
            return false;
        }

        return true;
    }

    // Every answer of the gang page: a tip where the action has no page of its own to show it, the purse, then the
    // parts of the page that the answer brings.
    public virtual void D_Answer(object code, object _v)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        object content = global::Reflect.field(_v, "content");
        string c = global::Std.@string(code);
        int tip = System.Array.IndexOf(HxGangPanel.TIPS, c);
        if (( tip >= 0 ))
        {
            HxMessageManager.Notice(HxTEXT.OneString(global::Std.parseInt(c).value), null);
        }

        if (( ( content != null ) && global::Reflect.hasField(content, "purse") ))
        {
            HxRoleUser.instance().refreshPurse(global::Reflect.field(content, "purse"));
        }

        if (( ( c == HxMessageCode.U_GANG_LEAVE ) || ( c == HxMessageCode.U_GANG_DELETE ) ))
        {
            HxFoundGang.instance().gangId = 0;
            this.close();
        }
        else if (( c == HxMessageCode.D_GANG_WEIMING ) || ( c == HxMessageCode.U_GANG_WEIMING_ACTIVE ))
        {
            this.gates = ((global::Array) (global::Reflect.field(content, "Gates")) );
            this.loadChapter(( (( c == HxMessageCode.D_GANG_WEIMING )) ? (HxTollgateManager.instance().getTollgateByGateId(HxTollgateManager.instance().getCurrentTollgate()).getAreaId()) : (this.chapter) ));
        }
        else if (( ( c == HxMessageCode.D_GANG_WUHON ) || ( c == HxMessageCode.U_GANG_WUHON_STRENGTHEN ) ))
        {
            this.wuhon = content;
            this.eventOut("HxWuhon", "SoulInfo", content);
            this.eventOut("HxWuhon", "MemberInfo", global::Reflect.field(content, "MemberInfo"));
            this.eventOut("HxWuhon", "SoulStrengthenBtnState", global::Reflect.field(content, "BtnState"));
            this.eventOut("HxWuhon", "Show", null);
        }
        else if (( c == HxMessageCode.U_DOJO_FIGHT ))
        {
            this.close();
            HxFighter.instance().Fight(content);
        }
        else if (c.StartsWith("115"))
        {
            this.dojo = ( (( this.dojo == null )) ? (content) : (this.dojo) );
            global::Array<object> parts = new global::Array<object>(new object[]{"EnemyInfo", "HelpInfo", "MemberInfo", "LvUpGold", "GeneralGold"});
            for (int i = 0; i < parts.length; i++)
            {
                if (global::Reflect.hasField(content, global::Std.@string(parts[i])))
                {
                    global::Reflect.setField(this.dojo, global::Std.@string(parts[i]), global::Reflect.field(content, global::Std.@string(parts[i])));
                }
            }

            object enemy = global::Reflect.field(this.dojo, "EnemyInfo");
            this.eventOut("HxDoJo", "EnemyInfo", enemy);
            this.eventOut("HxDoJo", "HelpInfo", global::Reflect.field(this.dojo, "HelpInfo"));
            this.eventOut("HxDoJo", "MemberList", HxGangPanel.obj("Progress", global::Reflect.field(enemy, "Progress"), "MemberInfo", global::Reflect.field(this.dojo, "MemberInfo")));
            if (( c == HxMessageCode.D_GANG_DOJO ))
            {
                this.eventOut("HxDoJo", "Show", null);
            }
        }
        else
        {
            this.D_Info(content, c);
        }
    }

    // The gang's info and news: each part that the answer has goes to its page; a page asked for is shown.
    public virtual void D_Info(object content, string c)
    {
        if (( c == HxMessageCode.U_GANG_NOTICE ))
        {
            this.eventOut("HxTongInfo", "NoticeInfo", this.notice);
        }

        global::Array<object> parts = new global::Array<object>(new object[]{"TongInfo", "NoticeInfo", "MemberInfo", "PersonalInfo"});
        for (int i = 0; i < parts.length; i++)
        {
            if (( ( content != null ) && global::Reflect.hasField(content, global::Std.@string(parts[i])) ))
            {
                this.eventOut("HxTongInfo", global::Std.@string(parts[i]), global::Reflect.field(content, global::Std.@string(parts[i])));
            }
        }

        this.me = ( (( ( content != null ) && global::Reflect.hasField(content, "PersonalInfo") )) ? (global::Reflect.field(content, "PersonalInfo")) : (this.me) );
        if (( ( content != null ) && global::Reflect.hasField(content, "Applies") ))
        {
            this.eventOut("HxDynamic", "MemberInfo", global::Reflect.field(content, "Applies"));
        }

        if (( ( content != null ) && global::Reflect.hasField(content, "News") ))
        {
            this.eventOut("HxDynamic", "DynamicInfo", global::Reflect.field(content, "News"));
        }

        if (( c == HxMessageCode.D_GANG_INFO ))
        {
            this.eventOut("HxTongInfo", "Show", null);
            HxMainMenu.instance().mainGangBuffOut(6, null);
            HxMainMenu.instance().mainGangBuffOut(7, null);
        }
        else if (( c == HxMessageCode.D_GANG_DYNAMIC ))
        {
            this.eventOut("HxDynamic", "Show", null);
            this.eventOut("HxTongInfo", "PersonalInfo", this.me);
        }
    }

    // A chapter of the prestige page: the world map's stage data of that area (DataReady, Mark gang).
    public virtual void loadChapter(int area)
    {
        this.chapter = area;
        HxWorldMapControl.instance().getCurrentMap(new haxe.lang.Null<int>(area, true), new haxe.lang.Null<bool>(true, true));
    }

    // The chapter's gates, each with its flag activated or not.
    public virtual void DataReady(object _v)
    {
        HxWorldMapControl.instance().DataReady(_v);
        object map = HxWorldMapControl.instance().getMapData();
        global::Array total = ((global::Array) (global::Reflect.field(map, "TotalGate")) );
        for (int i = 0; i < total.length; i++)
        {
            global::Reflect.setField(total[i], "Activation", ( (( this.gate(global::Std.@string(global::Reflect.field(total[i], "GateId"))) is object g && global::haxe.lang.Runtime.toBool(global::Reflect.field(g, "Active")) )) ? (1) : (0) ));
        }

        this.eventOut("HxWeiMing", "Init", map);
        this.eventOut("HxWeiMing", "Show", null);
    }

    public virtual object gate(string gateId)
    {
        for (int i = 0; ( ( this.gates != null ) && ( i < this.gates.length ) ); i++)
        {
            if (( global::Std.@string(global::Reflect.field(this.gates[i], "GateId")) == gateId ))
            {
                return this.gates[i];
            }
        }

        return null;
    }

    // A gate's prestige: its text; for the main menu's tip (isTips) only that of a gate whose flag is activated.
    public virtual string getGateWeiMing(string gateId, haxe.lang.Null<bool> __temp_isTips)
    {
        object g = this.gate(gateId);
        if (( ( g == null ) || ( __temp_isTips.hasValue && __temp_isTips.@value && !global::haxe.lang.Runtime.toBool(global::Reflect.field(g, "Active")) ) ))
        {
            return "";
        }

        return global::Std.@string(global::Reflect.field(g, "Des"));
    }

    // The gang's additions (the soul balls' page), one a line.
    public virtual string getGangAddition()
    {
        return ( (( this.wuhon == null )) ? ("") : (global::Std.@string(global::Reflect.field(this.wuhon, "AdditionDes"))) );
    }

    // The page hides on the next frame, once the button that led here has set its click layer.
    public virtual void close()
    {
        if (this.open)
        {
            this.open = false;
            global::haxe.lang.Runtime.callField(this.root, "event_out_asyn", 1369666525, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{"HxTongPanel", "TongPanel", "click", null, "Hide"}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
        }
    }

    // The answers that show their tip (the text of the code's id).
    public static string[] TIPS = new string[]{HxMessageCode.U_GANG_LEADER, HxMessageCode.U_GANG_LEAVE, HxMessageCode.U_GANG_DELETE, HxMessageCode.U_GANG_SALARY, HxMessageCode.U_GANG_INVITE, HxMessageCode.U_GANG_WEIMING_ACTIVE, HxMessageCode.U_GANG_WUHON_STRENGTHEN, HxMessageCode.U_DOJO_HELP, HxMessageCode.U_DOJO_REQUIRE_HELP};

    // A message of the gang to the game server, its data the fields given.
    public static void send(string code, object data)
    {
        HxMessageManager.send(code, ( (( data == null )) ? ("{}") : (global::haxe.Json.stringify(data)) ));
    }

    // {k1: v1, k2: v2, ...}
    public static object obj(params object[] kv)
    {
        object o = new haxe.lang.DynamicObject();
        for (int i = 0; i < kv.Length; i += 2)
        {
            global::Reflect.setField(o, global::Std.@string(kv[i]), kv[( i + 1 )]);
        }

        return o;
    }

    public virtual void eventOut(string from, string thingsName, object param)
    {
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{from, "TongPanel", "click", param, thingsName}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }
}
