/*
 * Opens or closes the explanation window on a ghost_tips notification, playing the window
 * animation and setting the global click layer to 2 while it is open and to 1 on close; other
 * commands are ignored.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using haxe.lang;

[Serializable]
public class Ghostdom_introduce_tips_show_hide : MonoBehaviour
{
    public virtual void Awake()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "ghost_tips");
    }


    public virtual void ghost_tips(Notification e)
    {
        object _cmd = Reflect.@field(e.data, "EventThingsName");

        if (RuntimeServices.EqualityOperator(_cmd, "ExplainShow"))
        {
            ClickLayer.NowClickLayer = 2;
            animation.Play("Windows_Show");
        }
        else if (RuntimeServices.EqualityOperator(_cmd, "ExplainHide"))
        {
            animation.Play("Windows_Hide");
            ClickLayer.NowClickLayer = 1;
        }
    }
    
    public virtual void  Main()
    {

    }
}
