/*
 * Shows four stat rows (attack, defence, QiXue and speed) when an "on_HxDanSoul_Init" notification
 * named "Init" arrives. Each row has a level title, a "current / max" text and a progress bar. The
 * values come from fields of the EventParam object, and setScaleX turns each current and max pair
 * into a bar scale and sprite width. Children are found by name under this transform on every
 * update.
 */
using UnityEngine;
using haxe.lang;
using System;

[Serializable]
public class DanSoul : MonoBehaviour {
	public DanSoul(){
		this.DANHUNDENGJI = "魔力等级: ";
		this.TOTALSCALEX = ((float) (3.2375f) );
		this.BARWIDTH = ((float) (287) );
	}
	
	/// <summary>
	/// This prefix goes before the level number in each of the four title texts.
	/// </summary>
	private string DANHUNDENGJI;
	/// <summary>
	/// These are the bar's x scale and sprite width at a full bar. setScaleX multiplies both by the
	/// same current/max ratio.
	/// </summary>
	private float TOTALSCALEX;
	private float BARWIDTH;
	public virtual void  Awake (){
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxDanSoul_Init");
	}
	
	/// <summary>
	/// Only "Init" is handled. The four blocks repeat the same steps with different field and child
	/// names, for example AttLv, AttCurExp and AttMaxExp for the attack row.
	/// </summary>
	public virtual void  on_HxDanSoul_Init (Notification e){
		string _s1 = Runtime.toString(Reflect.field(e.data, "EventThingsName"));
		if (((string) _s1 ) == "Init") {
			DynamicObject _o = ((DynamicObject) Reflect.field(e.data, "EventParam") );
			TextMesh _tAtkLvTitle = ((TextMesh) ((Component)((Component)this).transform.Find("Attack_Lv_Title")).GetComponent(typeof(TextMesh)) );
			_tAtkLvTitle.text = Runtime.concat(DANHUNDENGJI, Reflect.field(_o, "AttLv").ToString());
			TextMesh _tAtkNum = ((TextMesh) ((Component)((Component)this).transform.Find("Attack_Progress_Num")).GetComponent(typeof(TextMesh)) );
			int _cur = Runtime.toInt(Reflect.field(_o, "AttCurExp"));
			int _total = Runtime.toInt(Reflect.field(_o, "AttMaxExp"));
			_tAtkNum.text = _cur + " / " + _total;
			setScaleX(((float) (_cur) ), ((float) (_total) ), "Attack_Progress_Bar");
			TextMesh _tDefLvTitle = ((TextMesh) ((Component)((Component)this).transform.Find("Defence_Lv_Title")).GetComponent(typeof(TextMesh)) );
			_tDefLvTitle.text = Runtime.concat(DANHUNDENGJI, Reflect.field(_o, "DefLv").ToString());
			TextMesh _tDefNum = ((TextMesh) ((Component)((Component)this).transform.Find("Defence_Progress_Num")).GetComponent(typeof(TextMesh)) );
			int _cur1 = Runtime.toInt(Reflect.field(_o, "DefCurExp"));
			int _total1 = Runtime.toInt(Reflect.field(_o, "DefMaxExp"));
			_tDefNum.text = _cur1 + " / " + _total1;
			setScaleX(((float) (_cur1) ), ((float) (_total1) ), "Defence_Progress_Bar");
			TextMesh _tQixueLvTitle = ((TextMesh) ((Component)((Component)this).transform.Find("QiXue_Lv_Title")).GetComponent(typeof(TextMesh)) );
			_tQixueLvTitle.text = Runtime.concat(DANHUNDENGJI, Reflect.field(_o, "QixueLv").ToString());
			TextMesh _tQixueNum = ((TextMesh) ((Component)((Component)this).transform.Find("QiXue_Progress_Num")).GetComponent(typeof(TextMesh)) );
			int _cur2 = Runtime.toInt(Reflect.field(_o, "QixueCurExp"));
			int _total2 = Runtime.toInt(Reflect.field(_o, "QixueMaxExp"));
			_tQixueNum.text = _cur2 + " / " + _total2;
			setScaleX(((float) (_cur2) ), ((float) (_total2) ), "QiXue_Progress_Bar");
			TextMesh _tSpeedLvTitle = ((TextMesh) ((Component)((Component)this).transform.Find("Speed_Lv_Title")).GetComponent(typeof(TextMesh)) );
			_tSpeedLvTitle.text = Runtime.concat(DANHUNDENGJI, Reflect.field(_o, "SpdLv").ToString());
			TextMesh _tSpeedNum = ((TextMesh) ((Component)((Component)this).transform.Find("Speed_Progress_Num")).GetComponent(typeof(TextMesh)) );
			int _cur3 = Runtime.toInt(Reflect.field(_o, "SpdCurExp"));
			int _total3 = Runtime.toInt(Reflect.field(_o, "SpdMaxExp"));
			_tSpeedNum.text = _cur3 + " / " + _total3;
			setScaleX(((float) (_cur3) ), ((float) (_total3) ), "Speed_Progress_Bar");
		}
	}
	
	/// <summary>
	/// Scale is TOTALSCALEX times cur/total, and width is BARWIDTH times the same ratio. For
	/// example, cur 30 and total 120 give a ratio of 0.25, a scale of 0.809375 and a width of
	/// 71.75. The ratio is not clamped, so a cur above total makes the bar longer than full.
	/// </summary>
	public virtual void  setScaleX (float cur, float total, string name){
		float _curScale = ((float) (0) );
		float _pro = ((float) (0) );
		The_2D_Tile_Sprite_MeshUV _tPro_js = ((The_2D_Tile_Sprite_MeshUV) ((Component)((Component)this).transform.Find(name)).GetComponent("The_2D_Tile_Sprite_MeshUV") );
		if (((double) (Convert.ToDouble(total) )) != 0) {
			_pro = ((float) (((double) (Convert.ToDouble(cur) )) / ((double) (Convert.ToDouble(total) ))) );
			_curScale = ((float) (((double) (Convert.ToDouble(TOTALSCALEX) )) * ((double) (Convert.ToDouble(_pro) ))) );
			_tPro_js.SpriteWidth = ((float) (((double) (Convert.ToDouble(_pro) )) * ((double) (Convert.ToDouble(BARWIDTH) ))) );
		}
		else {
			_curScale = ((float) (((double) (Convert.ToDouble(TOTALSCALEX) )) * ((double) (Convert.ToDouble(_pro) ))) );
			_tPro_js.SpriteWidth = ((float) (0) );
		}
		// set_mesh_uv runs after SpriteWidth is set. The x scale is then applied with a fixed y of
		// 0.123 and a z of 1.
		_tPro_js.set_mesh_uv();
		((Component)this).transform.Find(name).localScale = new Vector3(_curScale, 0.123f, 1);
	}
	
	public virtual void  Main (){
	}
	
} // end DanSoul
