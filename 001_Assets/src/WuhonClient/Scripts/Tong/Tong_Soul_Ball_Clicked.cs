/*
 * Handles a release on one ball. Unless set_btn_state has disabled it, it first posts
 * tong_soul_ball_info_show with the popup position, then a BallInfo click event to main_on_event
 * carrying ball_index.
 */
using UnityEngine;

[System.Serializable]
public class Tong_Soul_Ball_Clicked : MonoBehaviour 
{
	private bool BtnEnable;
	
	public int ball_index;
	
	public Tong_Soul_Ball_Clicked()
	{
		BtnEnable=true;
	}
	
	// 灵气球弹出提示框的位置
	public GameObject BallClickBoxShowPos;
	
	public virtual void on_release ()
	{
		// While disabled, a release posts neither notification.
		if(!BtnEnable)
		{return;}
		
		NotificationCenter.DefaultCenter().PostNotification(this,"tong_soul_ball_info_show",BallClickBoxShowPos.transform.position);
		
		haxe.lang.DynamicObject data=new haxe.lang.DynamicObject();
		Reflect.setField(data,"EventType","click");
		Reflect.setField(data,"EventNode","TongPanel");
		Reflect.setField(data,"EventFrom","UIWuhon");
		Reflect.setField(data,"EventThingsName","BallInfo");
		Reflect.setField(data,"EventParam",ball_index);
		
		NotificationCenter.DefaultCenter().PostNotification(this,"main_on_event",data);
	}
	
	// 设置按钮状态
	public virtual void set_btn_state(bool _enabled)
	{
		BtnEnable=_enabled;
	}
	
	public virtual void Main ()
	{
	}
}
