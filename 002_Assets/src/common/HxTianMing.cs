/*
 * A single shared controller builds the window through HxCreate and shows it once it is created,
 * then asks the server for its info. Clicks come back through event_in by their name, and each
 * server answer turns into the window's Init. Every outgoing event goes through eventOut to root,
 * so root must be set before the window is created.
 */
using System;
using haxe.lang;

// Tianming (天命, window 58): the gem panel's destiny button opens it over the panel. The game server holds its
// level, progress, the gem effects and the tianming held (6004); spending it raises the level (6005).
public class HxTianMing : haxe.lang.HxObject
{
    public HxTianMing()
    {
        HxTianMing.__hx_ctor(this);
    }

    public HxTianMing(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxTianMing __temp_me1)
    {
    }

    /// <summary>
    /// The first call creates the one shared instance, and every later call returns that same
    /// instance.
    /// </summary>
    public static HxTianMing instance()
    {
        if ((HxTianMing.m_instance == null))
        {
            HxTianMing.m_instance = new HxTianMing();
        }

        return HxTianMing.m_instance;
    }

    public static HxTianMing m_instance;

    public object root;

    public virtual void MenuOpen()
    {
        // Packs this controller and the Tianming window id into the dynamic object that
        // HxCreate.Create takes.
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_TianMing) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
        // The window shows before the info request goes out, and its Init arrives later through
        // D_Info.
        this.eventOut("HxTianMing_ShowClose", "Show", null);
        HxMessageManager.send(HxMessageCode.D_TIANMING, "{}");
    }

    public virtual void event_in(object _v)
    {
        object name = global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
        if (global::haxe.lang.Runtime.eq(name, "Show"))
        {
            // Show goes through MenuOpen again, so the window is built anew rather than only
            // shown.
            this.MenuOpen();
        }
        else if (global::haxe.lang.Runtime.eq(name, "Hide"))
        {
            this.eventOut("HxTianMing_ShowClose", "Hide", null);
        }
        else if (global::haxe.lang.Runtime.eq(name, "CheckInfo"))
        {
            HxMessageManager.Notice(HxTEXT.OneString(6003), null);
        }
        else if (global::haxe.lang.Runtime.eq(name, "Upgrade"))
        {
            // The upgrade goes to the shared HxDrugSoulAndHeart path with the 6005 code and the
            // param's num as the amount to spend.
            HxDrugSoulAndHeart.upgrade(HxMessageCode.U_TIANMING_UP, global::haxe.lang.Runtime.toInt(global::Reflect.field(global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true), "num")));
        }
    }

    // The answer of 6004 and 6005 (content: {level, exp, maxExp, curEffect, nextEffect, num}): the window's info.
    public virtual void D_Info(object _v)
    {
        // A nonzero code leaves the window as it was.
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) == 0 ))
        {
            this.eventOut("HxTianMing_Init", "Init", HxDrugSoulAndHeart.levelInfo(global::Reflect.field(_v, "content"), new global::Array<object>(new object[]{"Level", "CurPro", "MaxPro", "CurGemPro", "NextGemPro", "CurTM"})));
        }
    }

    public virtual void eventOut(string from, string thingsName, object param)
    {
        // Each event carries the node "TianMing" and the kind "click", with the given sender, name
        // and param.
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{from, "TianMing", "click", param, thingsName}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }
}
