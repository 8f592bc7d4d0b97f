using System;
using haxe.lang;

// The maze (window 57, view Maze; its screens send EventNode Maze): the main menu opens it with the game server's maze
// (5701: map type, 30 cells, the cell reached, round, reward state, today's turns and keys), shown by Maze_Init (On_MazeInit).
// The dice (5702) tell the move: the role walks it (PlayStart ... PlayEnd), passing the start asks for the next map
// (RefreshMap); a walk that ends on a monster's cell opens the break page (On_HxBreakMazeShowClose), whose break
// fights it (5703, the fight playback) and whose cancel hides it; no turn left: a tip, nothing sent.
public class HxMaze : haxe.lang.HxObject
{
    public HxMaze()
    {
        HxMaze.__hx_ctor(this);
    }

    public HxMaze(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxMaze __temp_me1)
    {
    }

    public static HxMaze instance()
    {
        if ((HxMaze.m_instance == null))
        {
            HxMaze.m_instance = new HxMaze();
        }

        return HxMaze.m_instance;
    }

    public static HxMaze m_instance;

    public object root;

    // The cells (0 empty, 1 the pass, 2 a monster, 3 a rock) while the window is open, the cell reached, today's turns left;
    // moving between PlayStart and PlayEnd.
    public global::Array map;

    public int current;

    public int actionCount;

    public bool moving;

    public virtual void MenuOpen()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_Maze) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
        this.map = null;
        this.moving = false;
        this.eventOut("HxMazeShowClose", "Show", null);
        HxMessageManager.send(HxMessageCode.D_MAZE, "{}");
    }

    public virtual void event_in(object _v)
    {
        object name = global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
        if (global::haxe.lang.Runtime.eq(name, "Hide"))
        {
            if (global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(_v, "EventFrom", 346197636, true), "UIBreakMaze"))
            {
                this.eventOut("HxBreakMazeShowClose", "Hide", null);
            }
            else
            {
                this.map = null;
                this.eventOut("HxMazeShowClose", "Hide", null);
            }
        }
        else if (( this.map == null ))
        {
            return ;
        }
        else if (global::haxe.lang.Runtime.eq(name, "PlayStart"))
        {
            if (this.moving)
            {
                return ;
            }

            if (( this.actionCount <= 0 ))
            {
                HxMessageManager.Notice(HxTEXT.OneString(5701), null);
                return ;
            }

            HxMessageManager.send(HxMessageCode.U_MAZE_PLAY, "{}");
        }
        else if (global::haxe.lang.Runtime.eq(name, "PlayEnd"))
        {
            this.moving = false;
            if (( global::haxe.lang.Runtime.toInt(this.map[this.current]) == 2 ))
            {
                this.eventOut("HxBreakMazeShowClose", "Show", null);
            }
        }
        else if (global::haxe.lang.Runtime.eq(name, "RefreshMap"))
        {
            HxMessageManager.send(HxMessageCode.D_MAZE, "{}");
        }
        else if (global::haxe.lang.Runtime.eq(name, "Break"))
        {
            HxMessageManager.send(HxMessageCode.U_MAZE_FIGHT, ( "{\"point\":" + global::Std.@string(this.current) ) + "}");
        }
    }

    // The maze {mapType, mapData, current, round, isGetReward, actionCount, itemCount}: on opening the window's Init (with
    // the role's sex), while walking the next map (RefreshMap; the role walks on from where it is).
    public virtual void D_Maze(object _v)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        object content = global::Reflect.field(_v, "content");
        bool refresh = ( this.map != null );
        this.map = ((global::Array) (global::Reflect.field(content, "mapData")) );
        if ( ! (refresh) )
        {
            this.current = global::haxe.lang.Runtime.toInt(global::Reflect.field(content, "current"));
            this.actionCount = global::haxe.lang.Runtime.toInt(global::Reflect.field(content, "actionCount"));
        }

        global::Reflect.setField(content, "sex", HxRoleUser.instance().getsex());
        this.eventOut("MazeInit", ( (refresh) ? ("RefreshMap") : ("Init") ), content);
    }

    // The dice {move, actionCount, itemCount}: the role walks from the cell reached; the turns and keys left show.
    public virtual void D_Play(object _v)
    {
        if (( ( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ) || ( this.map == null ) ))
        {
            return ;
        }

        object content = global::Reflect.field(_v, "content");
        int move = global::haxe.lang.Runtime.toInt(global::Reflect.field(content, "move"));
        object play = new haxe.lang.DynamicObject();
        global::Reflect.setField(play, "move", move);
        global::Reflect.setField(play, "current", this.current);
        this.moving = true;
        this.eventOut("MazeInit", "PlayStart", play);
        this.eventOut("MazeInit", "RefreshCount", content);
        this.actionCount = global::haxe.lang.Runtime.toInt(global::Reflect.field(content, "actionCount"));
        this.current = ( ( this.current + move ) % this.map.length );
    }

    // The monster's fight: the maze closes and the fight plays (no gate passed by it).
    public virtual void D_Fight(object _v)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        this.map = null;
        this.eventOut("HxMazeShowClose", "Hide", null);
        HxFighter.instance().Fight(global::Reflect.field(_v, "content"));
    }

    public virtual void eventOut(string from, string thingsName, object param)
    {
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{from, "Maze", "click", param, thingsName}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }
}
