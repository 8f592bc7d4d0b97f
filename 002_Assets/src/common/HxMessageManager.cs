/*
 * A single shared instance, created on first use, holds root, the object whose main_php_out
 * receives each outgoing JSON string. send builds an HxMessage, turns it into that string and
 * hands it on, so root must be set before the first send. Notice posts the given text with the
 * instance as sender.
 */
using System;
using haxe.lang;

// Sends messages to the game server (root.main_php_out; the answers come back through HxMain.php_in)
// and shows notices to the player in the system tip.
public class HxMessageManager : haxe.lang.HxObject
{
    public HxMessageManager()
    {
        HxMessageManager.__hx_ctor(this);
    }

    public HxMessageManager(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxMessageManager __temp_me1)
    {
    }

    public static HxMessageManager instance()
    {
        if ((HxMessageManager.m_instance == null))
        {
            HxMessageManager.m_instance = new HxMessageManager();
        }

        return HxMessageManager.m_instance;
    }

    public static HxMessageManager m_instance;

    public object root;

    public virtual void sendMessage(string content)
    {
        global::haxe.lang.Runtime.callField(this.root, "main_php_out", 290016193, new global::Array<object>(new object[]{content}));
    }

    public static void send(string code, string data)
    {
        // data must be JSON text, because gcontent parses it back before stringifying the whole
        // message. For example, send("5703", "{\"point\":7}") goes out with Code "5703" and
        // ServerData the object {point: 7}.
        HxMessage msg = new HxMessage();
        msg.code = code;
        msg.serverData = data;
        HxMessageManager.instance().sendMessage(msg.gcontent());
    }

    public static void Notice(string text, object param)
    {
        global::NotificationCenter.DefaultCenter().PostNotification(HxMessageManager.instance(), "system_tip_show_text", text);
    }
}
