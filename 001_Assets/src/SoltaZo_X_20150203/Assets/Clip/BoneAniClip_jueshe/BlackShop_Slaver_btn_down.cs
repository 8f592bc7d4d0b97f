/*
 * Turns a button release into game events, choosing what to do by the ThingsName set on the
 * component. Most names fill in a generic click message, and that message is posted on
 * "main_on_event" at the end. Four names post their own notification instead and skip the generic
 * one. Several names also move children of BlackShop_Slaver_Page and change
 * ClickLayer.NowClickLayer.
 */
using System;
using UnityEngine;

[Serializable]
public class BlackShop_Slaver_btn_down : MonoBehaviour
{
	public string ThingsName;
	public Transform BlackShop_Slaver_Page;
	public int SlaverId;
	public virtual void on_release()
	{
		// The cases that post their own notification set this to false, so only that notification
		// goes out.
		bool IsSendMsg = true;
		haxe.lang.DynamicObject EventInfo = new haxe.lang.DynamicObject();
		Reflect.setField(EventInfo, "EventType", "click");
		Reflect.setField(EventInfo, "EventNode", "GripServant");
		Reflect.setField(EventInfo, "EventFrom", "UIGripServant");
		Reflect.setField(EventInfo, "EventThingsName", ThingsName);
		string thingsName = ThingsName;
		// A ThingsName that matches no case, null included, skips the switch and still posts the
		// generic event, with no EventParam field.
		switch (thingsName)
		{
		case "Init":
			Reflect.setField(EventInfo, "EventParam", null);
			break;
		// Btn_Press and Btn_Release send BtnType and SlaverId to the dealwith listener in place of
		// the generic event, and differ only in BtnType.
		case "Btn_Press":
			haxe.lang.DynamicObject BtnInfo = new haxe.lang.DynamicObject();
			Reflect.setField(BtnInfo, "BtnType", "Press");
			Reflect.setField(BtnInfo, "SlaverId", SlaverId);
			NotificationCenter.DefaultCenter().PostNotification(this, "on_HxBlackShopDealwithSlaversShow", BtnInfo);
			IsSendMsg = false;
			break;
		// Press and Release run the same steps: the dealwith panel goes to x = -10, guibutton goes
		// to y = 10, the click layer becomes 1 and SlaverId is passed.
		case "Press":
		{
			// localPosition returns a Vector3 copy, so each change is read, edited and assigned
			// back.
			Vector3 dealwithPosition = BlackShop_Slaver_Page.FindChild("BlackShop_Slaver_dealwith").localPosition;
			dealwithPosition.x = -10;
			BlackShop_Slaver_Page.FindChild("BlackShop_Slaver_dealwith").localPosition = dealwithPosition;

			Vector3 buttonPosition = BlackShop_Slaver_Page.FindChild("guibutton").localPosition;
			buttonPosition.y = 10;
			BlackShop_Slaver_Page.FindChild("guibutton").localPosition = buttonPosition;
			ClickLayer.NowClickLayer = 1;
			Reflect.setField(EventInfo, "EventParam", SlaverId);
			break;
		}
		case "Btn_Release":
			haxe.lang.DynamicObject BtnInfo2 = new haxe.lang.DynamicObject();
			Reflect.setField(BtnInfo2, "BtnType", "Release");
			Reflect.setField(BtnInfo2, "SlaverId", SlaverId);
			NotificationCenter.DefaultCenter().PostNotification(this, "on_HxBlackShopDealwithSlaversShow", BtnInfo2);
			IsSendMsg = false;
			break;
		case "Release":
		{
			Vector3 dealwithPosition = BlackShop_Slaver_Page.FindChild("BlackShop_Slaver_dealwith").localPosition;
			dealwithPosition.x = -10;
			BlackShop_Slaver_Page.FindChild("BlackShop_Slaver_dealwith").localPosition = dealwithPosition;

			Vector3 buttonPosition = BlackShop_Slaver_Page.FindChild("guibutton").localPosition;
			buttonPosition.y = 10;
			BlackShop_Slaver_Page.FindChild("guibutton").localPosition = buttonPosition;
			ClickLayer.NowClickLayer = 1;
			Reflect.setField(EventInfo, "EventParam", SlaverId);
			break;
		}
		case "Receive":
		{
			ClickLayer.NowClickLayer = 1;
			Reflect.setField(EventInfo, "EventParam", SlaverId);

			Vector3 buttonPosition = BlackShop_Slaver_Page.FindChild("guibutton").localPosition;
			buttonPosition.y = 10;
			BlackShop_Slaver_Page.FindChild("guibutton").localPosition = buttonPosition;
			break;
		}
		case "ServantList":
			Reflect.setField(EventInfo, "EventParam", SlaverId);
			break;

		case "Dekaron":
			Reflect.setField(EventInfo, "EventParam", SlaverId);
			break;

		case "ServantListHide":
		{
			ClickLayer.NowClickLayer = 1;
			
			Vector3 listPosition = BlackShop_Slaver_Page.FindChild("BlackShop_Slaver_SlaverList_Page").localPosition;
			listPosition.y = -10;
			BlackShop_Slaver_Page.FindChild("BlackShop_Slaver_SlaverList_Page").localPosition = listPosition;
			break;
		}
		// HelpList, Revolt and SaveList add no EventParam field, whereas Init sets it to null
		// explicitly.
		case "HelpList":
			break;
		case "Help":
			Reflect.setField(EventInfo, "EventParam", SlaverId);
			break;
		// dealWithSlavers and BtnHide post the bare SlaverId on their own channels, and BtnHide
		// also sets the click layer to 1.
		case "dealWithSlavers":
			NotificationCenter.DefaultCenter().PostNotification(this, "on_HxGripServant_dealWithSlavers", SlaverId);
			IsSendMsg = false;
			break;
		case "Revolt":
		case "SaveList":
			break;
		case "Save":
			Reflect.setField(EventInfo, "EventParam", SlaverId);
			break;
		case "dealWithHide":
		{
			Vector3 dealwithPosition = BlackShop_Slaver_Page.FindChild("BlackShop_Slaver_dealwith").localPosition;
			dealwithPosition.x = -10;
			BlackShop_Slaver_Page.FindChild("BlackShop_Slaver_dealwith").localPosition = dealwithPosition;
			// Hiding the dealwith panel sets the click layer to 3, not 1, and sends no EventParam.
			ClickLayer.NowClickLayer = 3;
			break;
		}
		case "BtnHide":
			NotificationCenter.DefaultCenter().PostNotification(this, "on_HxGripServant_BtnHide", SlaverId);
			ClickLayer.NowClickLayer = 1;
			IsSendMsg = false;
			break;
		}
		if (IsSendMsg)
		{
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", EventInfo);
		}
	}
	
	public virtual void Main()
	{
	}
}
