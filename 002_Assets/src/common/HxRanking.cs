using System;
using haxe.lang;

// The ranking: the main menu opens its window (window 12); the game server answers the list of each kind (the
// window's heads: Level, Gather, Hero, Press, Pk, Thegang, Putdown, War) as its title row and rows [rank, four
// columns, role id, model, wing, titles]; a name is searched in the list shown (the window turns to its page), and a
// row opens the role's menu (the game container).
public class HxRanking : haxe.lang.HxObject
{
    public HxRanking()
    {
        HxRanking.__hx_ctor(this);
    }

    public HxRanking(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxRanking __temp_me1)
    {
    }

    public static HxRanking instance()
    {
        if ((HxRanking.m_instance == null))
        {
            HxRanking.m_instance = new HxRanking();
        }

        return HxRanking.m_instance;
    }

    public static HxRanking m_instance;

    public object root;

    // The kind shown and its rows, the title row first, as the window shows them.
    public string select;

    public global::Array<object> list;

    public virtual void MenuOpen()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_Ranking) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
        this.eventOut("HxRankingAccept", "Show", null);
        this.ask("Level");
    }

    public virtual void event_in(object _v)
    {
        object from = global::haxe.lang.Runtime.getField(_v, "EventFrom", 346197636, true);
        object name = global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
        object param = global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true);
        if (global::haxe.lang.Runtime.eq(from, "UIRankingAceept"))
        {
            this.ask(global::Std.@string(name));
        }
        else if (global::haxe.lang.Runtime.eq(from, "UIRankingSearch"))
        {
            this.search(global::Std.@string(param));
        }
        else if (global::haxe.lang.Runtime.eq(from, "UIRankingEquip"))
        {
            this.eventOut("HxGameContainerAccept", name, param);
        }
        else if (global::haxe.lang.Runtime.eq(from, "UIRankingHide"))
        {
            this.eventOut("HxRankingAccept", "Hide", null);
        }
    }

    // Asks the game server for the list of that kind; the answer comes to D_Ranking.
    public virtual void ask(string kind)
    {
        this.select = kind;
        HxMessageManager.send(HxMessageCode.D_GET_RANKING, ((("{ \"playerId\":\"" + HxRoleUser.instance().userId) + "\",\"type\":\"") + kind) + "\"}");
    }

    // The answer (content: {title: the five column names, list: the rows}): the window's Init, the role's own row and
    // rank in yellow.
    public virtual void D_Ranking(object _v)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        object content = global::Reflect.field(_v, "content");
        global::Array rows = ((global::Array) (global::Reflect.field(content, "list")) );
        this.list = new global::Array<object>(new object[]{global::Reflect.field(content, "title")});
        global::Array<object> colors = new global::Array<object>(new object[]{null});
        object rank = 0;
        for (int i = 0; i < rows.length; i++)
        {
            global::Array row = ((global::Array) (rows[i]) );
            bool mine = ( global::Std.@string(row[5]) == HxRoleUser.instance().userId );
            rank = ( (mine) ? (row[0]) : (rank) );
            string color = ( (mine) ? ("Yellow") : ("White") );
            colors.push(new global::Array<object>(new object[]{color, color, color, color, color}));
            this.list.push(row);
        }

        object init = new haxe.lang.DynamicObject();
        global::Reflect.setField(init, "Select", this.select);
        global::Reflect.setField(init, "Rank", rank);
        global::Reflect.setField(init, "ColorArray", colors);
        global::Reflect.setField(init, "RankingArray", this.list);
        this.eventOut("HxRankingAccept", "Init", init);
    }

    // The name is looked for in the name column (titled 主角名称 or 盟主) of the list shown: the window turns to its
    // page (ten rows a page); not there: a tip.
    public virtual void search(string name)
    {
        global::Array title = ( (( this.list == null )) ? (new global::Array<object>()) : (((global::Array) (this.list[0]) )) );
        int column = -1;
        for (int j = 0; j < title.length; j++)
        {
            column = ( (( global::haxe.lang.Runtime.eq(title[j], "主角名称") || global::haxe.lang.Runtime.eq(title[j], "盟主") )) ? (j) : (column) );
        }

        for (int i = 1; ( column != -1 ) && ( i < this.list.length ); i++)
        {
            if (( global::Std.@string(((global::Array) (this.list[i]) )[column]) == name ))
            {
                this.eventOut("HxRankingAccept", "Search", ( ( i - 1 ) / 10 ) + 1);
                return ;
            }
        }

        HxMessageManager.Notice(HxTEXT.OneString(1301), null);
    }

    public virtual void eventOut(string from, object thingsName, object param)
    {
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{from, "Ranking", "click", param, thingsName}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }
}
