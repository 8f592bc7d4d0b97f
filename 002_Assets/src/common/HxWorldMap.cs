/*
 * instance() builds the object once and init links HxWorldMapControl back to it, so the control
 * can send map data through initMap and SelectGateOut. MenuOpen asks HxCreate for the world map
 * window. UICreated then asks the control for the map and the sea route ships. event_in sends each
 * window event on according to its EventFrom, and every outgoing message passes through eventOut
 * to root.
 */
using System;
using haxe.lang;

// The world map window (GameLevels) and its gate-select window (GameLevelsSelect); HxWorldMapControl
// works out what they show, and this class sends it to them and hands their events to it.
public class HxWorldMap : haxe.lang.HxObject
{
    public HxWorldMap()
    {
        HxWorldMap.__hx_ctor(this);
    }

    public HxWorldMap(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxWorldMap __temp_me1)
    {
    }

    public static HxWorldMap instance()
    {
        if ((HxWorldMap.m_instance == null))
        {
            HxWorldMap.m_instance = new HxWorldMap();
            // init runs only when the instance is first made, setting HxWorldMapControl.worldMap
            // to this.
            HxWorldMap.m_instance.init();
        }

        return HxWorldMap.m_instance;
    }

    public static HxWorldMap m_instance;

    public object root;

    public virtual void init()
    {
        HxWorldMapControl.instance().worldMap = this;
    }

    public virtual void MenuOpen()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_GameLevels) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    // The window is there: load the current chapter's map (its Init and Show follow in
    // HxWorldMapControl.DataReady) and ask the server for the other players' ships on the sea route.
    public virtual void UICreated(object Mark)
    {
        // The WorldMap loading sign goes up before the map and ship requests are sent.
        HxLoading.Register(HxLoading.WorldMap, default(haxe.lang.Null<bool>));
        HxWorldMapControl.instance().getCurrentMap(default(haxe.lang.Null<int>), default(haxe.lang.Null<bool>));
        HxWorldMapControl.instance().getMapUserData();
    }

    public virtual void event_in(object _v)
    {
        object from = global::haxe.lang.Runtime.getField(_v, "EventFrom", 346197636, true);
        object thingsName = global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
        object param = global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true);
        // The reward window's messages also use node GameLevels, so its events arrive here too and
        // are told apart by EventFrom.
        if (global::haxe.lang.Runtime.eq(from, "UIGameLevels"))
        {
            if (global::haxe.lang.Runtime.eq(thingsName, "Hide"))
            {
                // Hide closes the map window and releases the control's timer.
                this.initMap(3, default(object));
                HxWorldMapControl.instance().releaseTimer();
            }
            else if (global::haxe.lang.Runtime.eq(thingsName, "BeforePages"))
            {
                // param is the page shown. Page 3 loads chapter 2 and turns the page, while page 1
                // does nothing.
                if (( global::haxe.lang.Runtime.toInt(param) > 1 ))
                {
                    HxWorldMapControl.instance().getCurrentMap(new haxe.lang.Null<int>(( global::haxe.lang.Runtime.toInt(param) - 1 ), true), default(haxe.lang.Null<bool>));
                    this.initMap(4, true);
                }
            }
            else if (global::haxe.lang.Runtime.eq(thingsName, "NextPages"))
            {
                // Paging forward stops at HxWorldMapControl.getCurrentChapter(). With chapter 4
                // current, page 3 loads 4 and page 4 does nothing.
                if (( global::haxe.lang.Runtime.toInt(param) < HxWorldMapControl.getCurrentChapter() ))
                {
                    HxWorldMapControl.instance().getCurrentMap(new haxe.lang.Null<int>(( global::haxe.lang.Runtime.toInt(param) + 1 ), true), default(haxe.lang.Null<bool>));
                    this.initMap(4, true);
                }
            }
            else if (global::haxe.lang.Runtime.eq(thingsName, "ShowSelectWin"))
            {
                // param is the gate id, and the control builds the gate-select window's data from
                // it.
                HxWorldMapControl.instance().getGateInfo(global::haxe.lang.Runtime.toString(param));
            }
        }
        else if (global::haxe.lang.Runtime.eq(from, "UIGameLevelsSelect"))
        {
            if (global::haxe.lang.Runtime.eq(thingsName, "EnterScene"))
            {
                HxWorldMapControl.instance().gotoEnterScene(global::haxe.lang.Runtime.toString(param));
            }
            else if (global::haxe.lang.Runtime.eq(thingsName, "Hide"))
            {
                // Hiding the gate-select window leaves the map window open.
                this.SelectGateOut(3, default(object));
            }
        }
        else if (global::haxe.lang.Runtime.eq(from, "UIGameLevelsReward"))
        {
            // The whole event goes on, and HxTollgateReward reads its EventThingsName and
            // EventParam.
            HxTollgateReward.instance().event_in(_v);
        }
    }

    // The world map window: 1 its chapter map (Init), 2 Show, 3 Hide, 4 the page turned (its camera moves on), 5 the ships on the sea route.
    public virtual void initMap(int mark, object param)
    {
        // A mark outside 1–5 sends nothing.
        if (mark == 1)
        {
            this.eventOut("HxGameLevel_Init", param, "Init");
        }
        else if (mark == 2)
        {
            this.eventOut("HxGameLevelsShowClose", param, "Show");
        }
        else if (mark == 3)
        {
            this.eventOut("HxGameLevelsShowClose", param, "Hide");
        }
        else if (mark == 4)
        {
            this.eventOut("HxGameLevelsTurnPage", param, "TurnPage");
        }
        else if (mark == 5)
        {
            this.eventOut("HxGameLevelsAIShip", param, "SeaRoute");
        }
    }

    // The gate-select window: 1 the gate's title and rewards by difficulty (Init), 2 Show, 3 Hide.
    public virtual void SelectGateOut(int mark, object param)
    {
        // A mark outside 1–3 sends nothing.
        if (mark == 1)
        {
            this.eventOut("HxGameLevelsSelect_Init", param, "Init");
        }
        else if (mark == 2)
        {
            this.eventOut("HxGameLevelsSelectShowClose", param, "Show");
        }
        else if (mark == 3)
        {
            this.eventOut("HxGameLevelsSelectShowClose", param, "Hide");
        }
    }

    public virtual void eventOut(string from, object param, string thingsName)
    {
        // The same message as HxTollgateReward.eventOut: node GameLevels, type click, with from
        // naming the view that receives it.
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, ((global::Array) (new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{((object) (from) ), ((object) ("GameLevels") ), ((object) ("click") ), param, ((object) (thingsName) )}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))})) ));
    }
}
