using System;
using haxe.lang;

// The Haxe main: CoreMain (MainMc) hands it the screens' events, local data and server answers, and it
// hands each to the logic class that they are for. Every logic class answers the screens through its
// root (MainMc): root.event_out(...), root.data_out(...), root.main_php_out(...).
public class HxMain : haxe.lang.HxObject
{
    public HxMain()
    {
        HxMain.__hx_ctor(this);
    }

    public HxMain(haxe.lang.EmptyObject empty) {}

    static HxMain()
    {
        HxMain.LoginCode = "1002";
    }

    public static void __hx_ctor(HxMain __temp_me1)
    {
    }

    public static string LoginCode;

    public object MainMc;

    public virtual void init()
    {
    }

    // Signs the user in to the game server; its answer fills the role (php_in).
    public virtual void Login_in(object _data)
    {
        object msg = new haxe.lang.DynamicObject();
        global::Reflect.setField(msg, "Code", HxMain.LoginCode);
        global::Reflect.setField(msg, "ServerData", _data);
        global::haxe.lang.Runtime.callField(this.MainMc, "main_php_out", 290016193, new global::Array<object>(new object[]{global::haxe.Json.stringify(msg)}));
    }

    public virtual void every_frame()
    {
    }

    public virtual void event_in(object _v)
    {
    }

    public virtual void data_in(object _v)
    {
    }

    // A server answer: {"Code": ..., "ServerData": {"code": 0, "content": ...}}.
    public virtual void php_in(object _v)
    {
        object data = ( (_v is string) ? (global::haxe.Json.parse(((string) (_v) ))) : (_v) );
        object code = global::Reflect.field(data, "Code");
        object serverData = global::Reflect.field(data, "ServerData");
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(serverData, "code")) != 0 ))
        {
            return ;
        }

        object content = global::Reflect.field(serverData, "content");
        if (global::haxe.lang.Runtime.eq(code, HxMain.LoginCode))
        {
            HxRoleUser.instance().setRole(content);
        }
    }
}
