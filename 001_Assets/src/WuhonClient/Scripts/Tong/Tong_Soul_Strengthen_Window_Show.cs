/*
 * Fills and shows the strengthen confirmation window. tong_soul_strengthen_window_show only sets
 * the click layer to 2. The window moves to WindowShowPos when tong_soul_strengthen_window_init
 * arrives with its Title, CostInfo, TimesLeft and GetInfo texts. CheckObj's renderer is turned off
 * on every opening, so the confirm button starts without clearing any show flag.
 */
using UnityEngine;

[System.Serializable]
public class Tong_Soul_Strengthen_Window_Show : MonoBehaviour 
{
	public GameObject WindowShowPos;
	
	public GameObject CheckObj;
	
	public virtual void Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this,"tong_soul_strengthen_window_init");
		
		NotificationCenter.DefaultCenter().AddObserver(this,"tong_soul_strengthen_window_show");
	}
	
	public virtual void tong_soul_strengthen_window_show ()
	{
		ClickLayer.NowClickLayer=2;
	}
	
	void tong_soul_strengthen_window_really_show()
	{
		CheckObj.renderer.enabled=false;
		transform.position=WindowShowPos.transform.position;
	}
	
	// 窗口信息初始化
	public virtual void tong_soul_strengthen_window_init(Notification e)
	{
		haxe.lang.DynamicObject data=(haxe.lang.DynamicObject)(e.data as haxe.lang.DynamicObject);
		
		Transform CostMoney=transform.Find("Tong_Soul_Strengthen_Cost_Money");
		
		TextMesh StrengthenCost=(TextMesh)CostMoney.GetComponent(typeof(TextMesh));
		TextMesh StrengthenTitle=(TextMesh)transform.Find("Tong_Soul_Strengthen_Page_Title").GetComponent(typeof(TextMesh));
		TextMesh StrengthenTimesLeft=(TextMesh)transform.Find("Tong_Soul_Strengthen_Times_Left").GetComponent(typeof(TextMesh));
		TextMesh StrengthenExploitLeft=(TextMesh)transform.Find("Tong_Soul_Strengthen_Exploit").GetComponent(typeof(TextMesh));
		
		// Title is written to the cost text first, but it stays visible only if the cost row is
		// shown; a non-empty CostInfo overwrites it.
		StrengthenCost.text=""+Reflect.field(data,"Title");
		object cost_info=Reflect.field(data,"CostInfo");
		// A null or empty CostInfo hides the cost row entirely.
		if(cost_info!=null && !string.Empty.Equals(cost_info))
		{
			StrengthenCost.text=""+cost_info;
			CostMoney.renderer.enabled=true;
		}
		else{
			CostMoney.renderer.enabled=false;
		}
		StrengthenTitle.text=""+Reflect.field(data,"Title");
		StrengthenTimesLeft.text=""+Reflect.field(data,"TimesLeft");
		StrengthenExploitLeft.text=""+Reflect.field(data,"GetInfo");
		// The move happens last, so the window appears only after all its texts are set.
		tong_soul_strengthen_window_really_show();
	}

	public virtual void Main ()
	{
	}
}
