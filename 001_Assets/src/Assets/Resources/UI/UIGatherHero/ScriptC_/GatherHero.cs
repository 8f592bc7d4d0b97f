/*
 * Drives the gather-hero screen from on_GatherHero_info notifications, choosing by
 * EventThingsName. Init stores MaxChapterNum and PerfectLoyaltyInfo for the two getters and
 * broadcasts chapter and page data to child components. It also sizes the progress bar, the
 * percentage text and the perfect badge. The success names only spawn effect prefabs, and
 * GatherHeroDetailInfo forwards its EventParam to children. Awake caches the bar's full scale and
 * sprite width, which setScaleX scales proportionally, so Awake must run before any Init.
 */
using System;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class GatherHero : MonoBehaviour
{
	public GameObject ProgressText;

	public GameObject ProgressBar;

	public GameObject PerfectGatherBmp;

	public GameObject UpgradeSucceed_Effect;

	public GameObject BuySuccessEffect;

	public GameObject GatherSuccessEffect;

	public GameObject StrengthSuccessEffect;

	private int MaxChapterNum;

	private int NowChaptertNum;

	private TextMesh ProgressTextMesh;

	private Transform ProgressBarTransform;

	/// <summary>
	/// Full-progress x scale and sprite width, read once in Awake; setScaleX multiplies both by the
	/// progress ratio.
	/// </summary>
	private float totalScaleX;

	private double barWidth;

	private object PerfectLoyaltyInfo;

	public virtual void Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "on_GatherHero_info");
		totalScaleX = ProgressBar.transform.localScale.x;
		barWidth = ((The_2D_Tile_Sprite_MeshUV)ProgressBar.GetComponent(typeof(The_2D_Tile_Sprite_MeshUV))).SpriteWidth;
	}

	public virtual int get_max_chapter_num()
	{
		return MaxChapterNum;
	}

	public virtual void on_GatherHero_info(Notification e)
	{
		if (RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "Init"))
		{
			object obj = Reflect.field(e.data, "EventParam");
			if (!(obj is DynamicObject))
			{
				obj = RuntimeServices.Coerce(obj, typeof(DynamicObject));
			}
			DynamicObject dynamicObject = (DynamicObject)obj;
			PerfectLoyaltyInfo = Reflect.field(dynamicObject, "PerfectLoyaltyInfo");
			MaxChapterNum = RuntimeServices.UnboxInt32(Reflect.field(dynamicObject, "MaxChapterNum"));
			// BroadcastMessage reaches this object and its children; getEachPageHeroInfo receives
			// the whole notification rather than just EventParam.
			BroadcastMessage("getChapterNum", Reflect.field(dynamicObject, "ChapterNum"));
			BroadcastMessage("getEachPageHeroInfo", e);
			float num = RuntimeServices.UnboxSingle(Reflect.field(dynamicObject, "CurrentProgress"));
			float num2 = RuntimeServices.UnboxSingle(Reflect.field(dynamicObject, "MaxProgress"));
			setScaleX(num, num2);
			ProgressTextMesh = (TextMesh)ProgressText.GetComponent(typeof(TextMesh));
			// The percentage is rounded to the nearest whole number; current 30 of max 120 gives
			// 30*100/120 = 25, shown as 25%.
			ProgressTextMesh.text = RuntimeServices.op_Addition(Mathf.RoundToInt(num * 100 / num2).ToString(), "%");
			// This is an exact float comparison, so the badge shows only when current equals max.
			if (num == num2)
			{
				PerfectGatherBmp.renderer.enabled = true;
			}
			else
			{
				PerfectGatherBmp.renderer.enabled = false;
			}
		}
		else if (RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "StarUp"))
		{
			// Only an EventParam equal to 0 spawns the star-up effect; other values do nothing.
			if (RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventParam"), 0))
			{
				UnityEngine.Object.Instantiate(UpgradeSucceed_Effect);
			}
		}
		else if (RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "BuySuccess"))
		{
			UnityEngine.Object.Instantiate(BuySuccessEffect);
		}
		else if (RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "GatherSuccess"))
		{
			UnityEngine.Object.Instantiate(GatherSuccessEffect);
		}
		else if (RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "StrengthSuccess"))
		{
			UnityEngine.Object.Instantiate(StrengthSuccessEffect);
		}
		else
		{
			// OwnShow returns without action; names matching no branch are also ignored.
			if (RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "OwnShow"))
			{
				return;
			}
			if (RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "GatherHeroDetailInfo"))
			{
				BroadcastMessage("gather_hero_on_detail_info_come", Reflect.field(e.data, "EventParam"));
			}
		}
	}

	/// <summary>
	/// For example, press_value 30 and totalValue 120 give a ratio of 0.25; with a cached scale of
	/// 2 and width of 200, the bar becomes x scale 0.5 and sprite width 50. A zero totalValue makes
	/// the ratio infinite or NaN.
	/// </summary>
	public virtual void setScaleX(float press_value, float totalValue)
	{
		float num = default(float);
		float num2 = press_value / totalValue;
		The_2D_Tile_Sprite_MeshUV the_2D_Tile_Sprite_MeshUV = (The_2D_Tile_Sprite_MeshUV)ProgressBar.GetComponent("The_2D_Tile_Sprite_MeshUV");
		num = totalScaleX * num2;
		the_2D_Tile_Sprite_MeshUV.SpriteWidth = (float)(num2 * barWidth);
		the_2D_Tile_Sprite_MeshUV.set_mesh_uv();
		float scaleX = num;
		Vector3 localScale = ProgressBar.transform.localScale;
		localScale.x = scaleX;
		ProgressBar.transform.localScale = localScale;
	}

	public virtual void sendCurrentPage(string _page)
	{
		BroadcastMessage("getCurrentPage", _page);
	}

	public virtual object get_Perfec()
	{
		return PerfectLoyaltyInfo;
	}

	public virtual void Main()
	{
	}
}
