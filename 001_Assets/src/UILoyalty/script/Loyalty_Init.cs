/*
 * Fills a loyalty panel from notifications. Awake registers on_HxLoyalty_Init. That handler acts
 * only on "Init" events: it reads level, experience and LDNum fields from EventParam and writes
 * them into child TextMesh objects found by name. The experience values go to setScaleX, which
 * sizes the Loyalty_ProgressBar child by both sprite width and local scale. A Loyalty_Num
 * component on the same object holds the cost value, which is seeded only once. CurLDNum decides
 * where the upgrade and disabled buttons are placed.
 */
using UnityEngine;
using System;
using haxe.lang;

[Serializable]
public class Loyalty_Init : MonoBehaviour {
	/// <summary>
	/// The local X scale of a full progress bar. setScaleX multiplies it by the fill ratio.
	/// </summary>
	private float totalScaleX;
	
	/// <summary>
	/// The sprite width of a full bar, scaled by the same ratio.
	/// </summary>
	private float barWidth;
	
	public Loyalty_Init() {
		totalScaleX = 3.9f;
		barWidth = 287;
	}
	
	public virtual void Awake() {
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxLoyalty_Init");
	}
	
	public virtual void on_HxLoyalty_Init(Notification e) {
		// Events with any other EventThingsName leave the panel unchanged.
		if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "Init")) {
			return;
		}
		object eventParam = Reflect.field(e.data, "EventParam");
		// EventParam is coerced to DynamicObject when it arrives as another type, so the cast and
		// field reads below work on it.
		if (!(eventParam is DynamicObject)) {
			eventParam = Boo.Lang.Runtime.RuntimeServices.Coerce(eventParam, typeof(DynamicObject));
		}
		DynamicObject _loayltyLevelData = (DynamicObject)eventParam;
		TextMesh lyLevel = (TextMesh)transform.Find("Loyalty_Lv").GetComponent(typeof(TextMesh));
		lyLevel.text = "\u9b54\u529b\u5f3a\u5316\u7b49\u7ea7\uff1a" + Reflect.field(_loayltyLevelData, "DXLv").ToString() + " \u7ea7";
		// Both fields are unboxed as Int32, so they must hold integers. They feed the "cur/max"
		// text and the bar.
		int CurDXExp = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(_loayltyLevelData, "CurDXExp"));
		int MaxDXExp = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(_loayltyLevelData, "MaxDXExp"));
		TextMesh lyProgress = (TextMesh)transform.Find("Loyalty_Progress_Text").GetComponent(typeof(TextMesh));
		lyProgress.text = CurDXExp.ToString() + "/" + MaxDXExp.ToString();
		setScaleX(CurDXExp, MaxDXExp);
		TextMesh lyCurLevel = (TextMesh)transform.Find("Loyalty_CurLv").GetComponent(typeof(TextMesh));
		lyCurLevel.text = "\u5f53\u524d\u7b49\u7ea7\uff1a\u9b54\u529b\u6548\u679c +" + Reflect.field(_loayltyLevelData, "CurDXLv");
		TextMesh lyNextLevel = (TextMesh)transform.Find("Loyalty_NextLv").GetComponent(typeof(TextMesh));
		lyNextLevel.text = "\u4e0b\u4e00\u7b49\u7ea7\uff1a \u9b54\u529b\u6548\u679c +" + Reflect.field(_loayltyLevelData, "NxtDXLv");
		TextMesh curLDNum = (TextMesh)transform.Find("Loyalty_Cur_Value").GetComponent(typeof(TextMesh));
		curLDNum.text = Reflect.field(_loayltyLevelData, "CurLDNum").ToString();
		TextMesh costLDNum = (TextMesh)transform.Find("Loyalty_Cost_Value").GetComponent(typeof(TextMesh));
		// The cost text and num are seeded from CurLDNum only while num is zero. Once num is
		// nonzero, later Init events leave both untouched. If CurLDNum is zero, num stays zero and
		// seeding happens again on the next event.
		if (((Loyalty_Num)transform.GetComponent(typeof(Loyalty_Num))).num == 0) {
			costLDNum.text = Reflect.field(_loayltyLevelData, "CurLDNum").ToString();
			((Loyalty_Num)transform.GetComponent(typeof(Loyalty_Num))).num = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(_loayltyLevelData, "CurLDNum"));
		}
		// When CurLDNum equals zero, the upgrade button goes to x -30 and the disabled button to x
		// 3.180439. Otherwise the two swap, with the disabled button at -30 and the upgrade button
		// at 3.167703.
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(_loayltyLevelData, "CurLDNum"), 0)) {
			Vector3 upgradePos = transform.Find("Loyalty_Upgrade_Btn").transform.localPosition;
			upgradePos.x = -30;
			transform.Find("Loyalty_Upgrade_Btn").transform.localPosition = upgradePos;
			Vector3 disabledPos = transform.Find("Loyalty_Disabled_Btn").transform.localPosition;
			disabledPos.x = 3.180439f;
			transform.Find("Loyalty_Disabled_Btn").transform.localPosition = disabledPos;
		} else {
			Vector3 disabledPos = transform.Find("Loyalty_Disabled_Btn").transform.localPosition;
			disabledPos.x = -30;
			transform.Find("Loyalty_Disabled_Btn").transform.localPosition = disabledPos;
			Vector3 upgradePos = transform.Find("Loyalty_Upgrade_Btn").transform.localPosition;
			upgradePos.x = 3.167703f;
			transform.Find("Loyalty_Upgrade_Btn").transform.localPosition = upgradePos;
		}
	}
	
	/// <summary>
	/// Example: progress 50 of 200 gives a ratio of 0.25, scale X 0.975 and sprite width 71.75. The
	/// ratio is not clamped, so progress above the total gives a bar wider than full.
	/// </summary>
	public virtual void setScaleX(float press_value, float totalValue) {
		float scaleX = default(float);
		float temp = default(float);
		The_2D_Tile_Sprite_MeshUV progressBar = (The_2D_Tile_Sprite_MeshUV)transform.Find("Loyalty_ProgressBar").GetComponent("The_2D_Tile_Sprite_MeshUV");
		// A zero total would divide by zero, so the bar gets zero width and zero X scale instead.
		if (totalValue != 0) {
			temp = press_value / totalValue;
			scaleX = totalScaleX * temp;
			progressBar.SpriteWidth = temp * barWidth;
		} else {
			scaleX = 0;
			progressBar.SpriteWidth = 0;
		}
		// UVs are rebuilt after SpriteWidth changes. The scale is then applied with Y fixed at
		// 0.145 and Z at 1.
		progressBar.set_mesh_uv();
		transform.Find("Loyalty_ProgressBar").localScale = new Vector3(scaleX, 0.145f, 1);
	}
	
	public virtual void Main() {}
}
