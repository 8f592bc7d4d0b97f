/*
 * Fills the quality upgrade panel from an on_page_info_in notification. The event's EventParam
 * carries the current quality and success rate. For the upgrade item and the protection item it
 * also carries the count, price, sprite position and tick state. Awake registers the observer and
 * caches the TextMesh and sprite components, so the handler can write to them directly. After
 * updating the panel, the handler broadcasts the whole event as child_event_out to this object and
 * its children; that is how the ball, button and explain scripts get the same data.
 */
using UnityEngine;
using haxe.lang;
using Boo.Lang.Runtime;

public class Qualification_Upgrade : MonoBehaviour
{
	private HxMain main;
	public GameObject QualityText;
	public GameObject SuccessRateText;
	public GameObject QualityLvUpItemNumText;
	public GameObject QualityLvUpItemPriceText;
	public GameObject QualityLvUpProtectItemNumText;
	public GameObject QualityTick;
	public GameObject ProtectTick;

	private TextMesh QualityTextMesh;
	private TextMesh SuccessRateTextMesh;
	private TextMesh QualityLvUpItemNumTextMesh;
	private TextMesh QualityLvUpItemPriceTextMesh;
	private TextMesh QualityLvUpProtectItemNumTextMesh;
	
	public GameObject QualityItemBmp;
	public GameObject QualityProtectItemBmp;
	
	private The_2D_Tile_Sprite_MeshUV QualityItemBmpMeshUV;	
	private The_2D_Tile_Sprite_MeshUV QualityProtectItemBmpMeshUV;
	
    public virtual  void Awake()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "on_page_info_in");
        // A lookup by component name returns null if the referenced object lacks that component,
        // and the handler then fails on first use.
        QualityTextMesh = (TextMesh)QualityText.GetComponent("TextMesh");
        SuccessRateTextMesh = (TextMesh)SuccessRateText.GetComponent("TextMesh");
        QualityLvUpItemNumTextMesh = (TextMesh)QualityLvUpItemNumText.GetComponent("TextMesh");
        QualityLvUpItemPriceTextMesh = (TextMesh)QualityLvUpItemPriceText.GetComponent("TextMesh");
        QualityLvUpProtectItemNumTextMesh = (TextMesh)QualityLvUpProtectItemNumText.GetComponent("TextMesh");
        
        QualityItemBmpMeshUV = (The_2D_Tile_Sprite_MeshUV)QualityItemBmp.GetComponent("The_2D_Tile_Sprite_MeshUV");
        QualityProtectItemBmpMeshUV = (The_2D_Tile_Sprite_MeshUV)QualityProtectItemBmp.GetComponent("The_2D_Tile_Sprite_MeshUV");
    }

    public virtual  void on_page_info_in(Notification e)
    {
        var obj = e.data as DynamicObject;
        var userinfo = Reflect.field(obj, "EventParam") as DynamicObject;
        
        QualityTextMesh.text = Reflect.field(Reflect.field(userinfo, "UserInfo"), "Quality").ToString();
        SuccessRateTextMesh.text = Reflect.field(userinfo, "SuccessRate").ToString();
        // Counts are shown against a fixed need of one, e.g. Num 0 shows as 0/1.
        QualityLvUpItemNumTextMesh.text = Reflect.field(Reflect.field(userinfo, "QualityLvUpItem"), "Num").ToString() + "/1";
        // The price is wrapped in parentheses with the currency word, e.g. Price 20 shows as
        // (20钻石).
        QualityLvUpItemPriceTextMesh.text = "(" + Reflect.field(Reflect.field(userinfo, "QualityLvUpItem"), "Price").ToString() + "钻石)";
        QualityLvUpProtectItemNumTextMesh.text = Reflect.field(Reflect.field(userinfo, "QualityLvUpProtectItem"), "Num").ToString() + "/1";
        
        // Sprite X and Y are unboxed as floats, and set_mesh_uv is called only after both
        // coordinates are assigned.
        QualityItemBmpMeshUV.SpriteX = RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(Reflect.field(userinfo, "QualityLvUpItem"),
            "Bmp"), "X"));
        QualityItemBmpMeshUV.SpriteY = RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(Reflect.field(userinfo, "QualityLvUpItem"),
            "Bmp"), "Y"));
        QualityItemBmpMeshUV.set_mesh_uv();

        QualityProtectItemBmpMeshUV.SpriteX = RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(Reflect.field(userinfo, "QualityLvUpProtectItem"),
            "Bmp"), "X"));
        QualityProtectItemBmpMeshUV.SpriteY = RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(Reflect.field(userinfo, "QualityLvUpProtectItem"),
                                                                                        "Bmp"), "Y"));
        QualityProtectItemBmpMeshUV.set_mesh_uv();
        
        // Each Btn flag directly shows or hides its tick, and the upgrade button later reads those
        // tick renderers as the player's choice.
        bool qualityBtn = RuntimeServices.UnboxBoolean(Reflect.field(Reflect.field(userinfo, "QualityLvUpItem"), "Btn"));
        QualityTick.renderer.enabled = qualityBtn;

        bool protectBtn = RuntimeServices.UnboxBoolean(Reflect.field(Reflect.field(userinfo, "QualityLvUpProtectItem"), "Btn"));
        ProtectTick.renderer.enabled = protectBtn;
        
        // This broadcast runs after the panel fields are set. It passes the outer event rather
        // than EventParam, so receivers read EventThingsName and EventParam themselves.
        BroadcastMessage("child_event_out", obj);
    }
}
