/*
 * Handles presses on the soul change panel's hero slots, its change button and its tip trigger. A
 * slot press posts HeroChange with selectNum, and first sets up the SoulChangeInit four parents
 * up: the previous index, the slip flag, isChange false and the slide direction. A change press
 * posts SoulChange and sets isChange on the cached page script. With isTip set, only the tip is
 * shown.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class SoulChange_Click_Event : MonoBehaviour
{
    public int selectNum;
    public bool isChange;
    public bool isTip;
    private int select;
    public Transform model;
    private SoulChangeInit SoulChangeJs;
    public Transform SoulChange_Page_T;
    public Transform HeroSelect_T;
    public Transform showEffcet_T;
    public Transform ParentObject;

    public virtual void Awake()
    {
        // The change branch uses this cached page script, while the slot branch finds its own
        // SoulChangeInit by walking up the hierarchy.
        SoulChangeJs = (SoulChangeInit)SoulChange_Page_T.GetComponent(typeof(SoulChangeInit));
    }

    public virtual int getselect()
    {
        return select;
    }

    public virtual void on_release()
    {
        if (!isTip)
        {
            haxe.lang.DynamicObject EventParaObj = new haxe.lang.DynamicObject();
            Reflect.setField(EventParaObj, "EventType", "click");
            Reflect.setField(EventParaObj, "EventNode", "SoulChange");
            Reflect.setField(EventParaObj, "EventFrom", "UISoulChange");
            if (!isChange)
            {
                Reflect.setField(EventParaObj, "EventThingsName", "HeroChange");
                Reflect.setField(EventParaObj, "EventParam", selectNum);
                SoulChangeInit SoulChange_Scripts = (SoulChangeInit)this.transform.parent.parent.parent.parent.GetComponent(typeof(SoulChangeInit));
                // These setters run before the event is posted, so the next Init rebuild knows the
                // old slot in preNum and, with isChange false, starts playAnim.
                SoulChange_Scripts.setprenumx(SoulChange_Scripts.getIndex());
                SoulChange_Scripts.setIsSlip(true);
                SoulChange_Scripts.setIsChange(isChange);
                // If the chosen slot is higher than the current one, direct becomes false. For
                // example, index 2 and selectNum 4 give false; an equal or lower selectNum gives
                // true.
                if (selectNum > SoulChange_Scripts.getIndex())
                    SoulChange_Scripts.setDirect(false);
                else
                    SoulChange_Scripts.setDirect(true);
            }
            else
            {
                if (showEffcet_T != null)
                {
                    Transform showEffcet = (Transform)UnityEngine.GameObject.Instantiate(showEffcet_T);
                    showEffcet.transform.position = new Vector3(2.973591f, 4.085164f, 0);
                }
                // With isChange true, the next set_buttom_contents skips the slide animation.
                SoulChangeJs.setIsChange(isChange);
                Reflect.setField(EventParaObj, "EventThingsName", "SoulChange");
                Reflect.setField(EventParaObj, "EventParam", "null");
            }
            NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", EventParaObj);
        }
        else
            tipShow();
    }

    public virtual void tipShow()
    {
        // Showing the tip moves ParentObject to the world origin and raises the click layer to 2.
        ParentObject.transform.position = new Vector3(0, 0, 0);
        ClickLayer.NowClickLayer = 2;
    }

    public virtual void Main()
    {
    }
}
