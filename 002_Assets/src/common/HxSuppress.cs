/*
 * Runs the insurgency window: opens it, asks the game server for its state, turns the answer into
 * the view's info, and relays the window's buttons back to the server. The order is MenuOpen, then
 * UICreated, which shows the window and sends the request whose answer D_Suppress turns into the
 * view's Init event. event_in handles the window's events. It depends on maxLayer, which
 * D_Suppress sets, and on root, which is where eventOut delivers everything sent to the view.
 */
using System;
using haxe.lang;

// Suppressing the insurgency (平定叛乱): the main menu opens its window (window 39, view Insurgency); the game server
// tells the layer reached, the highest, the stages, the five points around it (their enemies are heroes) and the
// rewards (3901); the AI challenge asks through the tip to climb to the highest layer (3902).
public class HxSuppress : haxe.lang.HxObject
{
    public HxSuppress()
    {
        HxSuppress.__hx_ctor(this);
    }

    public HxSuppress(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxSuppress __temp_me1)
    {
    }

    /// <summary>
    /// Lazily creates the single shared instance on the first call and returns that same object on
    /// every later call.
    /// </summary>
    public static HxSuppress instance()
    {
        if ((HxSuppress.m_instance == null))
        {
            HxSuppress.m_instance = new HxSuppress();
        }

        return HxSuppress.m_instance;
    }

    public static HxSuppress m_instance;

    /// <summary>
    /// The view object whose event_out receives every event that eventOut sends, so it has to be
    /// set before the window is shown.
    /// </summary>
    public object root;

    // The highest layer reached, which the AI challenge climbs to.
    public int maxLayer;

    public virtual void MenuOpen()
    {
        // Packs this controller and the window id into a dynamic argument object for
        // HxCreate.Create.
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_PutDown) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
        // The window is shown before the request is sent, so it is already visible while it waits
        // for the answer that D_Suppress handles.
        this.eventOut("HxSuppressShowClose", "Show", null);
        HxMessageManager.send(HxMessageCode.D_SUPPRESS, "{}");
    }

    public virtual void event_in(object _v)
    {
        object name = global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
        if (global::haxe.lang.Runtime.eq(name, "Hide"))
        {
            this.eventOut("HxSuppressShowClose", "Hide", null);
        }
        else if (global::haxe.lang.Runtime.eq(name, "Auto"))
        {
            // maxLayer is 0 until a successful D_Suppress answer has set it, so an Auto before
            // that answer shows 0 in the tip's $X$.
            this.eventOut("HxSuppressTipShowClose", "Show", HxTEXT.OneString(3901).Replace("$X$", global::Std.@string(this.maxLayer)));
        }
        else if (( global::haxe.lang.Runtime.eq(name, "Sure") || global::haxe.lang.Runtime.eq(name, "Cancel") ))
        {
            // Both buttons close the tip, and only Sure sends the request for the AI challenge.
            this.eventOut("HxSuppressTipShowClose", "Hide", null);
            if (global::haxe.lang.Runtime.eq(name, "Sure"))
            {
                HxMessageManager.send(HxMessageCode.U_SUPPRESS_AUTO, "{}");
            }
        }
    }

    // The insurgency answer (content: {layer, maxLayer, auto (1: the AI challenge can climb), buff, reward, rewards, power,
    // stages: [{layers, name, status}], points: [{layer, hero, status (2 passed, 1 the one to fight, 0 ahead)}]}).
    public virtual void D_Suppress(object _v)
    {
        // A nonzero code leaves maxLayer and the view exactly as they were.
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        object c = global::Reflect.field(_v, "content");
        this.maxLayer = global::haxe.lang.Runtime.toInt(global::Reflect.field(c, "maxLayer"));
        global::Array stages = ((global::Array) (global::Reflect.field(c, "stages")) );
        global::Array<object> stageInfo = new global::Array<object>();
        for (int i = 0; i < stages.length; i++)
        {
            object s = new haxe.lang.DynamicObject();
            global::Reflect.setField(s, "Status", global::haxe.lang.Runtime.toInt(global::Reflect.field(stages[i], "status")));
            // Layers and name are passed on as strings, while status is passed on as an int.
            global::Reflect.setField(s, "Layers", global::Std.@string(global::Reflect.field(stages[i], "layers")));
            global::Reflect.setField(s, "PointName", global::Std.@string(global::Reflect.field(stages[i], "name")));
            stageInfo.push(s);
        }

        global::Array points = ((global::Array) (global::Reflect.field(c, "points")) );
        global::Array<object> pointInfo = new global::Array<object>();
        object enemy = null;
        for (int i = 0; i < points.length; i++)
        {
            // The point carries only a hero id, so its name and head image come from that hero's
            // data row.
            object so = HxDataManager.instance().getHeroSO(global::Std.@string(global::Reflect.field(points[i], "hero")));
            object p = new haxe.lang.DynamicObject();
            global::Reflect.setField(p, "Status", global::haxe.lang.Runtime.toInt(global::Reflect.field(points[i], "status")));
            global::Reflect.setField(p, "Layer", global::haxe.lang.Runtime.toInt(global::Reflect.field(points[i], "layer")));
            global::Reflect.setField(p, "PointName", global::Std.@string(global::Reflect.field(so, "nickName")));
            global::Reflect.setField(p, "HeadPoint", global::haxe.Json.parse(global::Std.@string(global::Reflect.field(so, "point"))));
            pointInfo.push(p);
            // The enemy starts as the first point, and every later point with status 1 replaces
            // it, so the last point with status 1 wins. For example, statuses [2, 2, 1, 0, 0] pick
            // the third point, and [2, 2, 2, 2, 2] keep the first.
            if (( ( enemy == null ) || global::haxe.lang.Runtime.eq(global::Reflect.field(p, "Status"), 1) ))
            {
                enemy = p;
            }
        }

        object info = new haxe.lang.DynamicObject();
        global::Reflect.setField(info, "BuffDes", global::Reflect.field(c, "buff"));
        global::Reflect.setField(info, "StageInfo", stageInfo);
        global::Reflect.setField(info, "PointInfo", pointInfo);
        global::Reflect.setField(info, "IsAuto", global::haxe.lang.Runtime.toInt(global::Reflect.field(c, "auto")));
        global::Reflect.setField(info, "RewardInfo", global::Reflect.field(c, "reward"));
        // HeadPoint and EnemyName come from the point chosen by the loop above.
        global::Reflect.setField(info, "HeadPoint", global::Reflect.field(enemy, "HeadPoint"));
        global::Reflect.setField(info, "CurrentLayer", global::haxe.lang.Runtime.toInt(global::Reflect.field(c, "layer")));
        global::Reflect.setField(info, "MaxLayer", this.maxLayer);
        global::Reflect.setField(info, "EnemyName", global::Reflect.field(enemy, "PointName"));
        global::Reflect.setField(info, "Capacity", global::haxe.lang.Runtime.toInt(global::Reflect.field(c, "power")));
        global::Reflect.setField(info, "RewardsDes", global::Reflect.field(c, "rewards"));
        this.eventOut("HxSuppressInfo", "Init", info);
    }

    public virtual void eventOut(string from, string thingsName, object param)
    {
        // Every event is sent as a click from the "Suppress" node, with the caller's source, event
        // name and parameter, through the root's event_out.
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{from, "Suppress", "click", param, thingsName}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }
}
