/*
 * Updates an experience bar when an on_HxExpInit notification with EventThingsName "Init" arrives.
 * EventParam supplies CurrentExp and MaxExp, which set the bar's length and a "current/max" label.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class ExpInit : MonoBehaviour {

	private object contentsData;

	private double totalNums;

	private double progessWidth;

	public ExpInit() {
		totalNums = 7.507813f;
		progessWidth = 961;
	}

	public virtual void Awake() {
 		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxExpInit");
	}

	public virtual void on_HxExpInit(Notification e) {
		{
			var thingsName = Reflect.field(e.data, "EventThingsName");
			if(RuntimeServices.EqualityOperator(thingsName, "Init")) {
				var theData = Reflect.field(e.data, "EventParam");
				var curNum = (double) RuntimeServices.UnboxDouble(Reflect.field(theData, "CurrentExp"));
				var maxNum = (double) RuntimeServices.UnboxDouble(Reflect.field(theData, "MaxExp"));
				// A zero MaxExp skips the ratio, which avoids dividing by zero, and the label then
				// reads Max.
				if(maxNum != 0) {
					this.set_progess(curNum, maxNum);
				}
				var display = (TextMesh) transform.Find("Exp_text").GetComponent("TextMesh");
				display.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(curNum, "/"), maxNum);
				if(maxNum == 0) {
					display.text = "Max";
				}
			}
		}
	}

	/// <summary>
	/// Scales both the sprite height and the y scale by cur_num / total_num. For 50 of 100, the
	/// ratio 0.5 gives SpriteHeight 480.5 and a y scale of about 3.7539.
	/// </summary>
	public virtual void set_progess(double cur_num, double total_num) {
		var temp = cur_num / total_num;
		var obj_f = transform.Find("Exp_current");
		var sprite = (The_2D_Tile_Sprite_MeshUV) ((The_2D_Tile_Sprite_MeshUV) obj_f.GetComponent("The_2D_Tile_Sprite_MeshUV"));
		sprite.SpriteHeight = (float) (progessWidth * temp);
		sprite.set_mesh_uv();
		var new_scale = obj_f.transform.localScale;
		new_scale.y = (float) (totalNums * temp);
		obj_f.transform.localScale = new_scale;
	}

	public virtual void Main() {
	}
}
