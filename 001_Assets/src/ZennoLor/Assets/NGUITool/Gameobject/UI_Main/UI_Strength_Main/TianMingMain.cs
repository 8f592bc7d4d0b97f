/*
 * Fills the TianMing upgrade panel from an "Init" notification: Level, CurPro, MaxPro, CurGemPro,
 * NextGemPro and CurTM are read from the payload's EventParam and written into named TextMesh
 * children. The CurPro/MaxPro pair drives setScaleX, which resizes the bar by both mesh width and
 * local scale. A sibling TianMing_Num component carries state between notifications: its num is
 * seeded from CurTM only while it is zero, so the cost text is filled once. CurTM also decides
 * which of two buttons is moved into view.
 */
using System;
using UnityEngine;

[Serializable]
public class TianMingMain : MonoBehaviour
{
	/// <summary>
	/// Local X scale of a full progress bar; setScaleX multiplies it by the progress ratio.
	/// </summary>
	private float totalScaleX = 3.9f;

	/// <summary>
	/// Sprite width of a full bar, scaled by the same ratio.
	/// </summary>
	private float barWidth = 287f;

	public virtual void  Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxTianMing_Init");
	}
	
	public virtual void  on_HxTianMing_Init( Notification e  )
	{
		// Other EventThingsName values on this channel are ignored.
		if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "Init"))
		{
			return;
		}
		haxe.lang.DynamicObject data = (haxe.lang.DynamicObject) Reflect.field(e.data, "EventParam");
		TextMesh level = (TextMesh) transform.Find("TianMing_Lv_Value").GetComponent(typeof(TextMesh));
		level.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Reflect.field(data, "Level").ToString(), "级");
		int curPro = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(data, "CurPro"));
		int maxPro = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(data, "MaxPro"));
		//唯独当前进度和进度条要重定义:
		TextMesh proText = (TextMesh) transform.Find("TianMing_Progress_Text").GetComponent(typeof(TextMesh));
		proText.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(curPro.ToString(), "/"), maxPro.ToString());
		setScaleX((float) curPro, (float) maxPro);
		TextMesh curText = (TextMesh) transform.Find("TianMing_CurLv_Value").GetComponent(typeof(TextMesh));
		curText.text = Boo.Lang.Runtime.RuntimeServices.op_Addition("宝石属性效果+", Reflect.field(data, "CurGemPro"));
		TextMesh nextLvText = (TextMesh) transform.Find("TianMing_NextLv").GetComponent(typeof(TextMesh));
		nextLvText.text = Boo.Lang.Runtime.RuntimeServices.op_Addition("下一等级： 宝石属性效果+", Reflect.field(data, "NextGemPro"));
		TextMesh curValue = (TextMesh) transform.Find("TianMing_Cur_Value").GetComponent(typeof(TextMesh));
		curValue.text = Reflect.field(data, "CurTM").ToString();
		TextMesh costValue = (TextMesh) transform.Find("TianMing_Cost_Value").GetComponent(typeof(TextMesh));
		// num works as a once-only seed: while it is 0, the cost text and num both take CurTM, and
		// later Init calls leave the cost text alone. If CurTM is itself 0, num stays 0 and the
		// next Init seeds again.
		if ((((TianMing_Num) transform.GetComponent(typeof(TianMing_Num))).num == 0))
		{
			costValue.text = Reflect.field(data, "CurTM").ToString();
			((TianMing_Num) transform.GetComponent(typeof(TianMing_Num))).num = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(data, "CurTM"));
		}
		//Tianming num = 0?disabled:upgrade:
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(data, "CurTM"), 0))
		{
			// A CurTM of 0 parks the upgrade button at world x -30 and puts the disabled button at
			// world x 3.167703; the else branch swaps them. These are world positions, not local
			// ones.
			int hiddenX;
			Vector3 upgradePos;
			hiddenX = (-30);
			upgradePos = transform.Find("TianMing_Upgrade_Btn").transform.position;
			upgradePos.x = hiddenX;
			transform.Find("TianMing_Upgrade_Btn").transform.position = upgradePos;
			float shownX;
			Vector3 disabledPos;
			shownX = 3.167703f;
			disabledPos = transform.Find("TianMing_Disabled_Btn").transform.position;
			disabledPos.x = shownX;
			transform.Find("TianMing_Disabled_Btn").transform.position = disabledPos;
		}
		else
		{
			int hiddenX;
			Vector3 disabledPos;
			hiddenX = (-30);
			disabledPos = transform.Find("TianMing_Disabled_Btn").transform.position;
			disabledPos.x = hiddenX;
			transform.Find("TianMing_Disabled_Btn").transform.position = disabledPos;
			float shownX;
			Vector3 upgradePos;
			shownX = 3.167703f;
			upgradePos = transform.Find("TianMing_Upgrade_Btn").transform.position;
			upgradePos.x = shownX;
			transform.Find("TianMing_Upgrade_Btn").transform.position = upgradePos;
		}
	}
	
	public virtual void  setScaleX( float press_value , float totalValue  )
	{
		// Example: press 30 and total 120 give a ratio of 0.25, a scale X of 3.9 × 0.25 = 0.975
		// and a sprite width of 287 × 0.25 = 71.75. A total of 0 skips the division and leaves
		// both at 0, which shows an empty bar.
		float curScaleX = 0;
		float scaleXRatio = 0;
		The_2D_Tile_Sprite_MeshUV progressbar = (The_2D_Tile_Sprite_MeshUV) transform.Find("TianMing_ProgressBar").GetComponent("The_2D_Tile_Sprite_MeshUV");
		if (totalValue != 0)
		{
			scaleXRatio = press_value / totalValue;
			curScaleX = totalScaleX * scaleXRatio;
			progressbar.SpriteWidth = scaleXRatio * barWidth;
		}
		else
		{
			curScaleX = totalScaleX * scaleXRatio;
			progressbar.SpriteWidth = 0;
		}
		progressbar.set_mesh_uv();
		transform.Find("TianMing_ProgressBar").localScale = new Vector3(curScaleX, 0.145f, 1);
	}
	
	public TianMingMain()
	{
		this.totalScaleX = 3.9f;
		this.barWidth = 287;
	}
	
	public new virtual void Main()
	{
	}
}
