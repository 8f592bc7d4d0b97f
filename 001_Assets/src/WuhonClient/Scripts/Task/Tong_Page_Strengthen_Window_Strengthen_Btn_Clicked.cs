/*
 * Confirms a strengthen. On release, if CheckObj's renderer is enabled, it clears the static show
 * flag for the current window id in Tong_Soul_Strengthen_Btn_Clicked, so later presses of that
 * button type skip this window. It then posts a WuhonStrengthen event with the window id, moves
 * ParentObj to a fixed position and sets the click layer to 1.
 */
using UnityEngine;

[System.Serializable]
public class Tong_Page_Strengthen_Window_Strengthen_Btn_Clicked : MonoBehaviour 
{
	public GameObject CheckObj;
	
	public GameObject ParentObj;
	
	public virtual void on_release ()
	{
		if(CheckObj.renderer.enabled)
		{
			// A window id other than 0, 1 or 2 clears no flag, but the event is still posted.
			if(Tong_Soul_Strengthen_Btn_Clicked.StrengthenNowWindowId==0)
			{Tong_Soul_Strengthen_Btn_Clicked.StrengthenFreeWindowShow=false;}
			else if(Tong_Soul_Strengthen_Btn_Clicked.StrengthenNowWindowId==1)
			{Tong_Soul_Strengthen_Btn_Clicked.StrengthenMoneyWindowShow=false;}
			else if(Tong_Soul_Strengthen_Btn_Clicked.StrengthenNowWindowId==2)
			{Tong_Soul_Strengthen_Btn_Clicked.StrengthenGoldWindowShow=false;}
		}
		haxe.lang.DynamicObject data=new haxe.lang.DynamicObject();
		Reflect.setField(data,"EventType","click");
		Reflect.setField(data,"EventNode","TongPanel");
		Reflect.setField(data,"EventFrom","UIWuhon");
		Reflect.setField(data,"EventThingsName","WuhonStrengthen");
		Reflect.setField(data,"EventParam",Tong_Soul_Strengthen_Btn_Clicked.StrengthenNowWindowId);

		NotificationCenter.DefaultCenter().PostNotification(this,"main_on_event",data);
		
		ParentObj.transform.position=new Vector3(-1000,-1000,-1000);
		
		ClickLayer.NowClickLayer=1;
	}

	public virtual void Main ()
	{
	}
}
