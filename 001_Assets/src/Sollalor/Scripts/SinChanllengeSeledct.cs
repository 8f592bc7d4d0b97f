/*
 * Holds the enemy quality chosen for a dojo challenge and, on release, posts a StartChallenge
 * click event to main_on_event with that quality nested in EventParam. The quality starts at 1 and
 * is replaced by every tong_enemy_quality_btn_select notification, so the click sends the last
 * selection made.
 */
using UnityEngine;

[System.Serializable]
public class Tong_Dojo_Challenge_Btn_Clicked : MonoBehaviour 
{
	private int NowQuality;
	
	public Tong_Dojo_Challenge_Btn_Clicked()
	{
		//默认为普通
		NowQuality=1;
	}

	public virtual void Awake ()
	{
		NotificationCenter.DefaultCenter().AddObserver(this,"tong_enemy_quality_btn_select");
	}
	
	public virtual void on_release ()
	{
		haxe.lang.DynamicObject data=new haxe.lang.DynamicObject();
		haxe.lang.DynamicObject tmp=new haxe.lang.DynamicObject();
		Reflect.setField(tmp,"EnemyQuality",NowQuality);
		
		Reflect.setField(data,"EventType","click");
		Reflect.setField(data,"EventNode","TongPanel");
		Reflect.setField(data,"EventFrom","UIDoJo");
		Reflect.setField(data,"EventThingsName","StartChallenge");
		Reflect.setField(data,"EventParam",tmp);
		NotificationCenter.DefaultCenter().PostNotification(this,"main_on_event",data);
	}
	
	public virtual void tong_enemy_quality_btn_select(Notification e)
	{
		// A boxed quality such as 2 converts to 2; data that cannot convert throws before
		// NowQuality changes.
		int tmpQuality=System.Convert.ToInt32(e.data);
		
		NowQuality=tmpQuality;
	}

	public virtual void Main ()
	{
	}
}
