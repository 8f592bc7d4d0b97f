/*
 * Drives one of three strengthen buttons, picked by BtnType 0, 1 or 2. While that type's static
 * show flag is true, a release records BtnType as StrengthenNowWindowId, opens the confirmation
 * window and requests StrengthenWindowInfo. Once the flag has been cleared, it posts
 * WuhonStrengthen directly. The tong_soul_set_strengthen_button_state notification enables or
 * greys each button from its own array slot.
 */
using UnityEngine;

[System.Serializable]
public class Tong_Soul_Strengthen_Btn_Clicked : MonoBehaviour 
{
	private Common_Param_function Common_param_function;
	
	[System.NonSerialized]
	public static int StrengthenNowWindowId;
	
	/// <summary>
	/// These flags start true and are shared, so clearing one changes the behaviour of every button
	/// with that BtnType.
	/// </summary>
	[System.NonSerialized]
	public static bool StrengthenFreeWindowShow=true;
	[System.NonSerialized]
	public static bool StrengthenMoneyWindowShow=true;
	[System.NonSerialized]
	public static bool StrengthenGoldWindowShow=true;
	
	public int BtnType;
	
	public GameObject GreyBtn;
	
	public GameObject BtnText;
	
	private bool BtnEnable;

	public Tong_Soul_Strengthen_Btn_Clicked()
	{
		BtnEnable=true;
	}
	
	public virtual void Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this,"tong_soul_set_strengthen_button_state");
		
		Common_param_function=Common_Param_function.Instance();
	}
	
	public virtual void on_release ()
	{
		if(!BtnEnable)
		{return;}
		
		// A BtnType outside 0 to 2 keeps true and opens the window on every release.
		bool tmp_check=true;
		switch(BtnType)
		{
			case 0:
			tmp_check=StrengthenFreeWindowShow;
			break;
			
			case 1:
			tmp_check=StrengthenMoneyWindowShow;
			break;
			
			case 2:
			tmp_check=StrengthenGoldWindowShow;
			break;
		}
		
		haxe.lang.DynamicObject data=new haxe.lang.DynamicObject();
		
		if(tmp_check){
			NotificationCenter.DefaultCenter().PostNotification(this,"tong_soul_strengthen_window_show",null);
			StrengthenNowWindowId=BtnType;
			
			Reflect.setField(data,"EventType","click");
			Reflect.setField(data,"EventNode","TongPanel");
			Reflect.setField(data,"EventFrom","UIWuhon");
			Reflect.setField(data,"EventThingsName","StrengthenWindowInfo");
			Reflect.setField(data,"EventParam",BtnType);
		}
		else{
			Reflect.setField(data,"EventType","click");
			Reflect.setField(data,"EventNode","TongPanel");
			Reflect.setField(data,"EventFrom","UIWuhon");
			Reflect.setField(data,"EventThingsName","WuhonStrengthen");
			Reflect.setField(data,"EventParam",BtnType);
		}
		NotificationCenter.DefaultCenter().PostNotification(this,"main_on_event",data);
	}
	
	public virtual void tong_soul_set_strengthen_button_state(Notification e)
	{
		object tmp_data=e.data;
		// Reads the element at index BtnType. For example, data [true,false,true] disables only
		// the button whose BtnType is 1.
		BtnEnable=System.Convert.ToBoolean(HxArray.getChildByIndex((Array)tmp_data,BtnType));
		if(BtnEnable){
			BtnText.renderer.material=Common_param_function.get_text_color("White");
			GreyBtn.renderer.enabled=false;
		}
		else{
			BtnText.renderer.material=Common_param_function.get_text_color("Gray");
			GreyBtn.renderer.enabled=true;
		}
	}

	public virtual void Main ()
	{
	}
}
