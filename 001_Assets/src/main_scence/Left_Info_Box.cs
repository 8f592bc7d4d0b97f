/*
 * Collects five menu button objects as they announce themselves and, once enough have registered,
 * hands each one its own section of a left info box payload. Registrations arrive through the
 * "left_info_box_menu_button_register" notification and fill fixed slots by object name. The
 * "left_info_box_init" notification then splits the payload by key and sends each part to the
 * button in the matching slot.
 */
using UnityEngine;

[System.Serializable]
public class Left_Info_Box : MonoBehaviour
{
	/// <summary>
	/// Slot order is fixed: 0 pairs with key "Duel", 1 with "Online", 2 with "Strengthen", 3 with
	/// "Experience" and 4 with "BlackStore". The register handler fills the slots by button name to
	/// match.
	/// </summary>
	private GameObject[] FiveBoxBtnObj = new GameObject[5];
	private bool AllBtnRegistered = (bool) (false);
	private int BtnRegisterNum = 0;
	public virtual void  Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver((System.Object) (this), "left_info_box_init");
		NotificationCenter.DefaultCenter().AddObserver((System.Object) (this), "left_info_box_menu_button_register");
	}
	public virtual void  left_info_box_init(Notification e)
	{
		System.Object data = e.data;
		((Left_Info_Box) (this)).set_left_info_box((haxe.lang.DynamicObject) (data));
	}
	private void  set_left_info_box(haxe.lang.DynamicObject _info)
	{
		// BtnRegisterNum counts registration calls. A payload that arrives before five calls is
		// dropped rather than kept for later.
		if (BtnRegisterNum < 5)
		{
			return;
		}
		haxe.lang.DynamicObject duelInfo = (haxe.lang.DynamicObject) (Reflect.field((System.Object) (_info), "Duel"));
		haxe.lang.DynamicObject onlineInfo = (haxe.lang.DynamicObject) (Reflect.field((System.Object) (_info), "Online"));
		haxe.lang.DynamicObject strengthenInfo = (haxe.lang.DynamicObject) (Reflect.field((System.Object) (_info), "Strengthen"));
		haxe.lang.DynamicObject experienceInfo = (haxe.lang.DynamicObject) (Reflect.field((System.Object) (_info), "Experience"));
		haxe.lang.DynamicObject blackStoreInfo = (haxe.lang.DynamicObject) (Reflect.field((System.Object) (_info), "BlackStore"));
		FiveBoxBtnObj[0].SendMessage("menu_button_time_state_refresh", (System.Object) (duelInfo));
		FiveBoxBtnObj[1].SendMessage("menu_button_time_state_refresh", (System.Object) (onlineInfo));
		FiveBoxBtnObj[2].SendMessage("menu_button_time_state_refresh", (System.Object) (strengthenInfo));
		FiveBoxBtnObj[3].SendMessage("menu_button_time_state_refresh", (System.Object) (experienceInfo));
		FiveBoxBtnObj[4].SendMessage("menu_button_time_state_refresh", (System.Object) (blackStoreInfo));
	}
	public virtual void  left_info_box_menu_button_register(Notification e)
	{
		System.Object data = e.data;
		GameObject btnObj = (GameObject) (data);
		string btnName = ((Transform) (btnObj.transform)).name;
		if (btnName == "Game_menu_v_FireFighting")
		{
			FiveBoxBtnObj[0] = btnObj;
		}
		else
		{
			if (btnName == "Game_menu_up_OnLinePackage")
			{
				FiveBoxBtnObj[1] = btnObj;
			}
			else
			{
				if (btnName == "Game_menu_v_Strengthen")
				{
					FiveBoxBtnObj[2] = btnObj;
				}
				else
				{
					if (btnName == "Game_menu_v_HangUp")
					{
						FiveBoxBtnObj[3] = btnObj;
					}
					else
					{
						if (btnName == "Game_menu_v_BlackShop")
						{
							FiveBoxBtnObj[4] = btnObj;
						}
					}
				}
			}
		}
		// Incremented on every call, whether or not a slot was filled.
		BtnRegisterNum++;
	}
}
