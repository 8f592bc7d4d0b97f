/*
 * Handles presses on the sobriquet window's buttons, and ButNum picks the action. The upgrade,
 * inherit and activate actions each fill a click event for the Sobriquet node and post it on
 * main_on_event. Upgrade and inherit also spawn their page prefabs. The explain action posts
 * nothing; it spawns its popup and raises the click layer.
 */
using System;
using UnityEngine;

[Serializable]
public class Sobriquet_Button : MonoBehaviour
{
    public Transform Sobriquet_Inherit_Page;
    public Transform Sobriquet_Upgrade_Page;
    public Transform SobriquetExplain;
    /// <summary>
    /// Picks the branch in on_release: 0 Upgrade, 1 Inherit, 2 Active, 3 explain popup. Any other
    /// value builds the event but posts nothing.
    /// </summary>
    public int ButNum;
    private Transform _sobriquet_Upgrade_Page;

    public virtual void on_release()
    {
        Sobriquet Sobriquet = null;
        haxe.lang.DynamicObject EventParaObj = new haxe.lang.DynamicObject();
        Reflect.setField(EventParaObj, "EventType", "click");
        Reflect.setField(EventParaObj, "EventNode", "Sobriquet");
        Reflect.setField(EventParaObj, "EventFrom", "UISobriquet");
        Reflect.setField(EventParaObj, "EventParam", null);
        if (ButNum == 0)
        {
            // In this branch the Sobriquet component is looked up three parents up; the other
            // branches look two parents up.
            Sobriquet = (global::Sobriquet)this.transform.parent.parent.parent.GetComponent("Sobriquet");
            this._sobriquet_Upgrade_Page = (Transform)UnityEngine.GameObject.Instantiate(this.
                    Sobriquet_Upgrade_Page);
            Reflect.setField(EventParaObj, "EventThingsName", "Upgrade");
            // BroadcastMessage runs right away, so the new page's components get the current id
            // before the event is posted.
            _sobriquet_Upgrade_Page.BroadcastMessage("getCurrentId", Sobriquet.CurrentId);
            NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", EventParaObj);
        }
        else if (ButNum == 1)
        {
            Sobriquet = (global::Sobriquet)this.transform.parent.parent.GetComponent("Sobriquet");
            UnityEngine.GameObject.Instantiate(this.Sobriquet_Inherit_Page);
            Reflect.setField(EventParaObj, "EventThingsName", "Inherit");
            NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", EventParaObj);
        }
        else if (ButNum == 2)
        {
            Sobriquet = (global::Sobriquet)this.transform.parent.parent.GetComponent("Sobriquet");
            Reflect.setField(EventParaObj, "EventThingsName", "Active");
            Reflect.setField(EventParaObj, "EventParam", Sobriquet.CurrentId);

            NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", EventParaObj);
        }
        else if (ButNum == 3)
        {
            UnityEngine.GameObject.Instantiate(this.SobriquetExplain);
            // The click layer is raised to 2 while the explain popup is open, and
            // SobriquetExplain.on_release sets it back to 1.
            ClickLayer.NowClickLayer = 2;
        }
    }

    public virtual void Main()
    {
    }
}
