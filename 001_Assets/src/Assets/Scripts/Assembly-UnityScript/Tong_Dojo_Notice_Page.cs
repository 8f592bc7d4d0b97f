/*
 * Shows a notice page and holds two static flags that the gold level-up and general challenge
 * buttons read to decide whether to ask for a notice first. Both show methods take a Content
 * string, set ClickLayer.NowClickLayer, clear the check mark and move the page to PageShowPos;
 * they differ only in the click layer value.
 */
using System;
using Boo.Lang.Runtime;

[Serializable]
public class Tong_Dojo_Notice_Page : UnityEngine.MonoBehaviour
{
    public Tong_Dojo_Notice_Page()
    {
    }
    public UnityEngine.GameObject ShowText;
    public UnityEngine.GameObject CheckObj;
    public UnityEngine.GameObject PageShowPos;
    /// <summary>
    /// Static, so all instances share it; NonSerialized keeps it out of Unity serialization, and it
    /// starts true.
    /// </summary>
    [NonSerialized]
    public static bool TongDojoGeneralNoticeShow = true;
    [NonSerialized]
    public static bool TongDojoQualityUpNoticeShow = true;
    public virtual void tong_dojo_famous_general_notice_show(haxe.lang.DynamicObject e)
    {
        object rawContent = Reflect.field(e, "Content");
		if(!(rawContent is string))
		    rawContent = Boo.Lang.Runtime.RuntimeServices.Coerce(rawContent, typeof(string));
        var _content = (string)rawContent;
        // The general notice sets click layer 2 and the gold level-up notice sets 3.
        ClickLayer.NowClickLayer = 2;
        // The check mark is cleared each time a notice is shown, so it starts off whatever its
        // state was before.
        CheckObj.renderer.enabled = false;
        ((ShowText.GetComponent("TextMesh") as UnityEngine.TextMesh)).text = _content;
        this.transform.position = PageShowPos.transform.position;
    }
    public virtual void tong_dojo_enemy_lv_up_gold_notice_show(haxe.lang.DynamicObject e)
    {
        object rawContent = Reflect.field(e, "Content");
		if(!(rawContent is string))
		    rawContent = Boo.Lang.Runtime.RuntimeServices.Coerce(rawContent, typeof(string));
        var _content = (string)rawContent;
        ClickLayer.NowClickLayer = 3;
        CheckObj.renderer.enabled = false;
        ((ShowText.GetComponent("TextMesh") as UnityEngine.TextMesh)).text = _content;
        this.transform.position = PageShowPos.transform.position;
    }
}
