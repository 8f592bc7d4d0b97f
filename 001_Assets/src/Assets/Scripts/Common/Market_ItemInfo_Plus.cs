/*
 * Each release raises the purchase quantity on the item detail panel by one, up to 99. It then
 * rewrites the quantity and total price texts from the values shared on
 * Market_Item_Info_Show_Close.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;

[Serializable()]
public class Market_ItemInfo_Plus : MonoBehaviour
{
    public Transform Market_Item_Info_T;
    public Transform Market_Item_Info_sure_T;
    public Transform Market_Item_Info_nums_text_T;
    public Transform Market_Item_Info_prices_text_T;
    private Market_Item_Info_Show_Close market_item_info;
    public virtual void  on_release ()
    {
        // The component is looked up again on every release, so the count is always read from the
        // panel's current component.
        market_item_info = (Market_Item_Info_Show_Close)Market_Item_Info_T.GetComponent("Market_Item_Info_Show_Close");
        pill_count();
    }
    //数量加加
    public virtual void  pill_count()
    {
        market_item_info.buyItemNums = market_item_info.buyItemNums + 1;
        // A count already at 99 stays there, because 99 + 1 = 100 is clamped back to 99.
        if (market_item_info.buyItemNums >= 99)
        {
            market_item_info.buyItemNums = 99;
        }
        set_gameobject_text_contents(Market_Item_Info_nums_text_T, (market_item_info.buyItemNums) + (string.Empty));
        // Total is count times unit price; for example, 3 items at 50 show 150.
        set_gameobject_text_contents(Market_Item_Info_prices_text_T, (market_item_info.buyItemNums * market_item_info.buyItemPrice) + (string.Empty));
        Market_Buy_Btn _dominStr = (Market_Buy_Btn)(Market_Item_Info_sure_T.GetComponent("Market_Buy_Btn"));
        _dominStr.ItemId = market_item_info.buyItemNums;
    }
    public virtual void  set_gameobject_text_contents(Transform name_s, string text_s)
    {
        TextMesh _goText = null;
        _goText = (TextMesh)(name_s.GetComponent(typeof(TextMesh)));
        _goText.text = text_s;
    }
    public virtual void  Main ()
    {
    }
}
