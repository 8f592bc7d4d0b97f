using System;
using haxe.lang;

// The server-opening activities, set up once the main menu is built.
public class HxOpenActivityManager : haxe.lang.HxObject
{
    public HxOpenActivityManager()
    {
        HxOpenActivityManager.__hx_ctor(this);
    }

    /// <summary>
    /// Builds the object without calling __hx_ctor, unlike the parameterless constructor.
    /// </summary>
    public HxOpenActivityManager(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxOpenActivityManager __temp_me1)
    {
    }

    /// <summary>
    /// Made on the first call; every later call returns that same object.
    /// </summary>
    public static HxOpenActivityManager instance()
    {
        if ((HxOpenActivityManager.m_instance == null))
        {
            HxOpenActivityManager.m_instance = new HxOpenActivityManager();
        }

        return HxOpenActivityManager.m_instance;
    }

    public static HxOpenActivityManager m_instance;

    // The VIP and diamonds tables' menu icons.
    public virtual void initActivity()
    {
        HxTurnTable.instance().menuInit();
    }
}
