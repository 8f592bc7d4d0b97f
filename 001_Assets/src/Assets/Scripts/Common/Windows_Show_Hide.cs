/*
 * Shows or hides the market item detail panel on on_HxMarketInfoShow notifications, setting the
 * click layer to 2 on Show and back to 1 on Hide. It also holds the purchase quantity and unit
 * price that Market_Init sets and Market_ItemInfo_Plus changes.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;

[Serializable()]
public class Market_Item_Info_Show_Close : MonoBehaviour
{
    public int buyItemNums = 0;
    public int buyItemPrice = 0;

    public virtual void  Awake ()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "on_HxMarketInfoShow");
    }
    public virtual void  on_HxMarketInfoShow(Notification  e)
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
