/*
 * Holds the quantity and unit price of the item being bought, which DiscountStoresInit and
 * DiscountInfo_Plus read and write. The on_HxDiscountInfoShow notification opens or closes the
 * info window: it plays the window animation and sets ClickLayer.NowClickLayer to 2 while the
 * window is shown and 1 after it hides.
 */
using System;
[System.Serializable]
public class DiscountInfo_Show_Close : UnityEngine.MonoBehaviour
{
    public int buyItemNums = 0 ;
    public int buyItemPrice = 0 ;
    public DiscountInfo_Show_Close () {}
    public virtual void Awake () {NotificationCenter.DefaultCenter().AddObserver( this, "on_HxDiscountInfoShow" );}
    public virtual void on_HxDiscountInfoShow ( Notification e )
    {
        // The names are lowercase; any other value is ignored.
        object type = Reflect .field ( ( e.data ), "EventThingsName");
        if ( Boo.Lang.Runtime.RuntimeServices.EqualityOperator ( (object) (type) , (object) "show"))
        {
            ClickLayer.NowClickLayer = 2;
            animation .Play ( "Windows_Show" ) ;
        }
        else 
        {
            if ( Boo.Lang.Runtime.RuntimeServices.EqualityOperator ( (object) (type) , (object) "hide"))
            {
                animation .Play ( "Windows_Hide" ) ;
                ClickLayer.NowClickLayer = 1;
            }
        }
    }
    public virtual void Main ()
    {
    }
}
