/*
 * Handles a page arrow. It keeps the chapter number last sent by the map page and, on release,
 * requests the previous or next chapter within 1 to MaxChapterNum.
 */
using System;
using UnityEngine;

public class Tong_Weiming_Chang_Page : MonoBehaviour
{
    public bool IsLeftBtn;
    private int NowChapterNum;
    private int MaxChapterNum = 13;

    public void Awake()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "tong_set_weiming_now_chapter");
    }

    public void on_release()
    {
        // A press that would go out of range returns before anything is posted: the right arrow at
        // chapter 13 does nothing.
        int chapter = NowChapterNum;
        if (IsLeftBtn)
        {
            if (NowChapterNum <= 1)
            {
                return;
            }
            chapter--;
        }
        else
        {
            if (NowChapterNum >= MaxChapterNum)
            {
                return;
            }
            chapter++;
        }
        // The sea shift is requested before the page change, so it runs while the map page still
        // holds the current chapter.
        NotificationCenter.DefaultCenter().PostNotification(this, "change_seaMap", string.Empty);
        haxe.lang.DynamicObject evt = new haxe.lang.DynamicObject();
        Reflect.setField(evt, "EventType", "click");
        Reflect.setField(evt, "EventNode", "TongPanel");
        Reflect.setField(evt, "EventFrom", "UIWeiMing");
        Reflect.setField(evt, "EventThingsName", "ChangePage");
        Reflect.setField(evt, "EventParam", chapter);
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", evt);
    }

    public void tong_set_weiming_now_chapter(Notification e)
    {
        NowChapterNum = Convert.ToInt32(e.data);
    }
}
