using System;
using haxe.lang;

// The loading sign while a request is out: shown when the first one registers, hidden when the last is
// released (the screen's system_show_loading).
public class HxLoading : haxe.lang.HxObject
{
    public HxLoading(haxe.lang.EmptyObject empty) {}

    static HxLoading()
    {
        HxLoading.Common = 1;
        HxLoading.Strengthen = 2;
        HxLoading.Deify = 3;
        HxLoading.Store = 4;
        HxLoading.Sweep = 5;
        HxLoading.WorldMap = 6;
        HxLoading.loads = new global::Array<int>();
    }

    public static int Common;

    public static int Strengthen;

    public static int Deify;

    public static int Store;

    public static int Sweep;

    public static int WorldMap;

    public static global::Array<int> loads;

    // isShow false: the request is out without the sign.
    public static void Register(int type, haxe.lang.Null<bool> isShow)
    {
        if (( isShow.hasValue && !(isShow.@value) ))
        {
            return ;
        }

        HxLoading.loads.push(type);
        HxLoading.show("Show");
    }

    public static void Release(int type, haxe.lang.Null<bool> isShow)
    {
        if (( HxLoading.loads.@remove(type) && ( HxLoading.loads.length == 0 ) ))
        {
            HxLoading.show("Hide");
        }
    }

    public static void show(string state)
    {
        object data = new haxe.lang.DynamicObject();
        global::Reflect.setField(data, "State", state);
        global::NotificationCenter.DefaultCenter().PostNotification(null, "system_show_loading", data);
    }
}
