/*
 * On an "on_HxDanSoulShowTip" notification named "ShowTips", writes EventParam into the tip's
 * ColorTextMain. It then raises the click layer to 2 and moves this panel to local (0, 0, 18).
 */
using UnityEngine;
using haxe.lang;
using System;

[Serializable]
public class DanSoul_Tip_Init : MonoBehaviour {
	public DanSoul_Tip_Init(){
	}
	
	public virtual void  Awake (){
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxDanSoulShowTip");
	}
	
	public virtual void  on_HxDanSoulShowTip (Notification e){
		string _s1 = Runtime.toString(Reflect.field(e.data, "EventThingsName"));
		if (((string) _s1 ) == "ShowTips") {
			// Std.string converts whatever EventParam holds to text before it is shown.
			string _s = Std.@string(Reflect.field(e.data, "EventParam"));
			ColorTextMain _tDanSoul_Instruct_Title = ((ColorTextMain) ((Component)((Component)this).transform.Find("DanSoul_Des_instruct_equip_drug_tips")).GetComponent("ColorTextMain") );
			_tDanSoul_Instruct_Title.change_text(_s);
			ClickLayer.NowClickLayer = 2;
			((Component)this).transform.localPosition = new Vector3(0, 0, 18);
		}
	}
	
	public virtual void  Main (){
	}
	
} // end DanSoul_Tip_Init
