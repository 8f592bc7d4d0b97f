using System;
using haxe.lang;

// One message to the game server: its code and its data (a JSON string).
public class HxMessage : haxe.lang.HxObject
{
    public HxMessage()
    {
        HxMessage.__hx_ctor(this);
    }

    public HxMessage(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxMessage __temp_me1)
    {
        __temp_me1.serverData = "{}";
    }

    public string code;

    public string serverData;

    // {"Code": code, "ServerData": data}, as the server reads it.
    public virtual string gcontent()
    {
        object msg = new haxe.lang.DynamicObject();
        global::Reflect.setField(msg, "Code", this.code);
        global::Reflect.setField(msg, "ServerData", global::haxe.Json.parse(this.serverData));
        return global::haxe.Json.stringify(msg);
    }
}
