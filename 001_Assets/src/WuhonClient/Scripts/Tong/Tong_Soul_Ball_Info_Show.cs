/*
 * Opens the ball info popup in two steps. tong_soul_ball_info_show only stores the requested
 * position and sets the click layer to 3. The window moves there once tong_soul_ball_info_init has
 * written Title, Text and NextLvNeed into its child TextMeshes. If init arrives without a prior
 * show, the previous position is used, which is the zero vector at first.
 */
using UnityEngine;

[System.Serializable]
public class Tong_Soul_Ball_Info_Show : MonoBehaviour 
{
	private Vector3 WindowShowPos;
	
	public virtual void Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this,"tong_soul_ball_info_show");
		NotificationCenter.DefaultCenter().AddObserver(this,"tong_soul_ball_info_init");
		
				
	}
	
	// 灵气球信息显示窗口弹出
	public virtual void tong_soul_ball_info_show(Notification e)
	{
		WindowShowPos=(Vector3)e.data;
		
		ClickLayer.NowClickLayer=3;
	}
	
	void tong_soul_ball_info_really_show()
	{
		transform.position=WindowShowPos;
	}
	
	// 灵气球信息显示窗口信息初始化
	public virtual void tong_soul_ball_info_init(Notification e)
	{
		haxe.lang.DynamicObject data=(haxe.lang.DynamicObject)(e.data as haxe.lang.DynamicObject);
		
		TextMesh AddtionBallTitle=(TextMesh)transform.Find("Addtion_Title").GetComponent(typeof(TextMesh));
		TextMesh AddtionBallValue=(TextMesh)transform.Find("Addtion_Value").GetComponent(typeof(TextMesh));
		TextMesh AddtionNextLvNeedSoul=(TextMesh)transform.Find("Next_Level_Need_Soul_Value").GetComponent(typeof(TextMesh));
		
		// Concatenating with "" turns a missing field into empty text instead of throwing.
		AddtionBallTitle.text=""+Reflect.field(data,"Title");
		AddtionBallValue.text=""+Reflect.field(data,"Text");
		AddtionNextLvNeedSoul.text=""+Reflect.field(data,"NextLvNeed");
		
		tong_soul_ball_info_really_show();
	}

	public virtual void Main ()
	{
	}
}
