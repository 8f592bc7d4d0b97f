/*
 * Shows or hides a window on On_HxBreakMazeShowClose notifications. Show sets the click layer to 2
 * and plays Windows_Show. Hide plays Windows_Hide and drops the layer back to 1 immediately,
 * without waiting for the animation or destroying anything.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;

[Serializable()]
public class Maze_Break_Show_Hide : MonoBehaviour
{
    public virtual void  Awake()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "On_HxBreakMazeShowClose");
    }
    public virtual void  On_HxBreakMazeShowClose(Notification  e)
    {
        if (RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "Show"))
        {
            ClickLayer.NowClickLayer = 2;
            animation.Play("Windows_Show");
        }
        else if (RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "Hide"))
        {
            animation.Play("Windows_Hide");
            ClickLayer.NowClickLayer = 1;
        }
    }
    public virtual void  Main ()
    {
    }
}
