/*
 * Gathers frame time in milliseconds and, for each whole second, calls TimeRunning(1000) on every
 * registered object. Register and Release edit one list held by a lazily created shared instance,
 * and every_frame walks that list.
 */
using System;
using haxe.lang;

// The logic's one-second clock: HxMain.every_frame drives it, and each registered object's
// TimeRunning(ms) is called once a second.
public class HxTimer : haxe.lang.HxObject
{
    public HxTimer()
    {
        HxTimer.__hx_ctor(this);
    }

    public HxTimer(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxTimer __temp_me1)
    {
        __temp_me1.list = new global::Array<object>();
        __temp_me1.elapsed = 0;
    }

    public static HxTimer instance()
    {
        if ((HxTimer.m_instance == null))
        {
            HxTimer.m_instance = new HxTimer();
        }

        return HxTimer.m_instance;
    }

    public static HxTimer m_instance;

    public global::Array<object> list;

    public double elapsed;

    public static void Register(object obj)
    {
        // The indexOf check stops an object from being registered twice, so it gets one
        // TimeRunning call a second and not two.
        if (( HxTimer.instance().list.indexOf(obj, default(haxe.lang.Null<int>)) == -1 ))
        {
            HxTimer.instance().list.push(obj);
        }
    }

    public static void Release(object obj)
    {
        HxTimer.instance().list.@remove(obj);
    }

    public virtual void every_frame()
    {
        // deltaTime is in seconds, so a 16.7 ms frame adds 16.7 here.
        this.elapsed += ( UnityEngine.Time.deltaTime * 1000 );
        // A loop rather than an if, so a long frame of 2.5 s fires two rounds and keeps 500 ms for
        // the next frame.
        while (( this.elapsed >= 1000 ))
        {
            this.elapsed -= 1000;
            // The calls run over a copy, so a TimeRunning that calls Register or Release does not
            // change the list being walked.
            global::Array<object> running = this.list.copy();
            for (int i = 0; i < running.length; i++)
            {
                global::haxe.lang.Runtime.callField(running[i], "TimeRunning", 1106357586, new global::Array<object>(new object[]{1000}));
            }
        }
    }
}
