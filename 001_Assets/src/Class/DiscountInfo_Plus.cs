/*
 * Adds one to the purchase quantity in the discount item info window on each click, then redraws
 * the count and the total price. The count lives in DiscountInfo_Show_Close, where
 * DiscountStoresInit.setItemInfo resets it to 1. The new count is also copied to the confirm
 * button's DiscountStores_Click_Event.
 */
using System;
[System.Serializable]
public class DiscountInfo_Plus : UnityEngine.MonoBehaviour
{
    private DiscountInfo_Show_Close DiscountStores_item_info ;
    public UnityEngine.Transform DiscountStores_Item_Info_T ;
    public DiscountInfo_Plus () {}
    public virtual void on_release ()
    {
        // Looked up by name on every click; GameObject.Find only finds active objects.
        DiscountStores_item_info = ( DiscountInfo_Show_Close ) UnityEngine.GameObject.Find ( "DiscountStores_Item_Info" ).GetComponent ( "DiscountInfo_Show_Close" );
        pill_count ( ) ;
    }
    public virtual void pill_count ()
    {
        DiscountStores_item_info .buyItemNums += 1 ;
        // The count is capped at 99. For example, with price 25 a count of 3 becomes 4, and the
        // total text shows 100.
        if ( DiscountStores_item_info .buyItemNums >= 99 ) DiscountStores_item_info .buyItemNums = 99;
        set_gameobject_text_contents ( "DiscountStores_Item_Info_nums_text" , Boo.Lang.Runtime.RuntimeServices.op_Addition((object)DiscountStores_item_info.buyItemNums, string.Empty) ) ;
        set_gameobject_text_contents ( "DiscountStores_Item_Info_prices_text" , Boo.Lang.Runtime.RuntimeServices.op_Addition((object)(DiscountStores_item_info.buyItemNums * DiscountStores_item_info.buyItemPrice), string.Empty) ) ;
        DiscountStores_Click_Event buy_Js = ( DiscountStores_Click_Event ) UnityEngine.GameObject.Find ( "DiscountStores_Item_Info_sure" ).GetComponent ( "DiscountStores_Click_Event" );
        buy_Js .ItemNums = (int) DiscountStores_item_info .buyItemNums ;
    }
    public virtual void set_gameobject_text_contents ( string name_s , string text_s )
    {
        UnityEngine.TextMesh text = null;
        // Finds the text by global object name.
        text = (UnityEngine.TextMesh) UnityEngine.GameObject.Find ( name_s ).GetComponent ( typeof ( UnityEngine.TextMesh) );
        text .text = (string) text_s ;
    }
    public virtual void Main ()
    {
    }
}
