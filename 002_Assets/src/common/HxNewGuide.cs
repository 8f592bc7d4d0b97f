using System;
using haxe.lang;

// The new-player guide: the logic reports what the player does (listenerGuide(condition, params)); a guide
// starts at an entry step of the guide table (sh_guide) that this act triggers, then goes on to its next step
// or back to its back step when the act of that step comes (HxGuideTriggerNode); after its end step the
// guide is over. CurTaskId() is the step the player is at ("guidTask:N"), "" when no guide runs.
public class HxNewGuide : haxe.lang.HxObject
{
    public HxNewGuide()
    {
        HxNewGuide.__hx_ctor(this);
    }

    public HxNewGuide(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxNewGuide __temp_me1)
    {
    }

    public static HxNewGuide instance()
    {
        if ((HxNewGuide.m_instance == null))
        {
            HxNewGuide.m_instance = new HxNewGuide();
        }

        return HxNewGuide.m_instance;
    }

    public static HxNewGuide m_instance;

    public HxGuideTriggerNode curTask;

    public virtual void listenerGuide(int condition, object @params)
    {
        if (( this.curTask != null ))
        {
            HxGuideTriggerNode target = this.curTask.getNextNode(condition, @params);
            if (( target == null ))
            {
                target = this.curTask.getBackNode(condition, @params);
            }

            if (( target != null ))
            {
                this.curTask = target;
                return ;
            }

            if ( ! (this.curTask.isEnd()) )
            {
                return ;
            }
        }

        this.curTask = null;
        global::Array rows = ((global::Array) (HxDataManager.instance().getGuideSO()) );
        for (int i = 0; i < rows.length; i++)
        {
            HxGuideTriggerNode node = new HxGuideTriggerNode();
            node.SetProto(rows[i]);
            if (( node.isEnterNode() && node.isActive(condition, @params) ))
            {
                this.curTask = node;
                return ;
            }
        }
    }

    public virtual string CurTaskId()
    {
        return ( (this.curTask == null) ? ("") : (this.curTask.id) );
    }

    public virtual HxGuideTriggerNode getTaskById(string id)
    {
        global::Array rows = ((global::Array) (HxDataManager.instance().getGuideSO()) );
        for (int i = 0; i < rows.length; i++)
        {
            if (global::haxe.lang.Runtime.eq(global::Reflect.field(rows[i], "id"), id))
            {
                HxGuideTriggerNode node = new HxGuideTriggerNode();
                node.SetProto(rows[i]);
                return node;
            }
        }

        return null;
    }
}
