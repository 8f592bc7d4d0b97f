using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public class CrossServerWar_Click_Event : MonoBehaviour
{
	public Transform CrossWar_T;

	public string ClickCode;

	public string uid;

	public int checkFightID;

	public string race;

	public int index;

	public int fightId;

	public int chipType;

	public string guesswinnerId;

	private Transform temp_T;

	private CrossServerWar_Data CrossWar_js;

	public CrossServerWar_Click_Event()
	{
	}

	public virtual void Awake()
	{
		// Awake resolves CrossWar_js before any click: it reads the CrossServerWar_Data component
		// from the assigned CrossWar_T, or else from a scene object that must be named exactly
		// "CrossServerWar(Clone)".
		if ((UnityEngine.Object)CrossWar_T != (UnityEngine.Object)null)
		{
			CrossWar_js = (CrossServerWar_Data)((Component)CrossWar_T).GetComponent("CrossServerWar_Data");
		}
		else
		{
			CrossWar_T = GameObject.Find("CrossServerWar(Clone)").transform;
			CrossWar_js = (CrossServerWar_Data)GameObject.Find("CrossServerWar(Clone)").GetComponent(typeof(CrossServerWar_Data));
		}
	}

	/// <summary>
	/// Dispatches on ClickCode. Each known code triggers one call and returns, and any unmatched
	/// code does nothing. Most branches rely on CrossWar_js from Awake.
	/// </summary>
	public virtual void on_release()
	{
		string a = ClickCode;
		if (a == "1004_6")
		{
			CrossWar_js.RequestMyPrize(true);
			return;
		}
		if (a == "1004_7")
		{
			CrossWar_js.RequestMyRecord();
			return;
		}
		if (a == "1004_8")
		{
			CrossWar_js.RequestMyGuest(true);
			return;
		}
		if (a == "1004_10")
		{
			CrossWar_js.RequestWarInfo(checkFightID);
			return;
		}
		if (a == "CheckChampoin")
		{
			CrossWar_js.RequestPlayerInfo(uid);
			return;
		}
		if (a == "1004_11")
		{
			// This replaces the cached CrossWar_js with the component four parents up, so later
			// clicks on this object also use that instance.
			CrossWar_js = (CrossServerWar_Data)((Component)((Component)this).transform.parent.parent.parent.parent).GetComponent("CrossServerWar_Data");
			CrossWar_js.RequestPlayerInfo(uid);
			return;
		}
		if (a == "1004_13")
		{
			// chipType is overwritten here from the parent's WarStatus_Init.chips, so the value
			// set on this component is never the one submitted.
			WarStatus_Init warStatus_Init = (WarStatus_Init)((Component)((Component)((Component)this).transform.parent).GetComponent("WarStatus_Init"));
			chipType = warStatus_Init.chips;
			CrossWar_js.SubmitGuset(race, fightId, chipType, guesswinnerId);
			return;
		}
		if (a == "70_3")
		{
			CrossWar_js.SubmitHeroSet();
			return;
		}
		if (a == "hide")
		{
			// The hide path first clears the init component's arrays, then posts two
			// notifications: one asking the main scene camera to switch, then one telling the
			// cross-server war UI to hide.
			CrossServerWar_Init crossServerWar_Init = (CrossServerWar_Init)((Component)((Component)((Component)CrossWar_T).transform).GetComponent("CrossServerWar_Init"));
			crossServerWar_Init.cleanArray();
			haxe.lang.DynamicObject dynamicObject = new haxe.lang.DynamicObject();
			Reflect.setField(dynamicObject, "EventFrom", "HxMainSenceCamera");
			Reflect.setField(dynamicObject, "EventNode", "MainSenceCamera");
			Reflect.setField(dynamicObject, "EventParam", "SHmain");
			Reflect.setField(dynamicObject, "EventType", "click");
			Reflect.setField(dynamicObject, "EventThingsName", "on_switch_cam");
			NotificationCenter.DefaultCenter().PostNotification(this, "on_event_out", dynamicObject);
			haxe.lang.DynamicObject dynamicObject2 = new haxe.lang.DynamicObject();
			Reflect.setField(dynamicObject2, "EventType", "click");
			Reflect.setField(dynamicObject2, "EventNode", "CrossServerWar");
			Reflect.setField(dynamicObject2, "EventFrom", "UICrossServerWar");
			Reflect.setField(dynamicObject2, "EventThingsName", "hide");
			// EventParam is set explicitly to null, so the field is present in the event object
			// but carries no value.
			Reflect.setField(dynamicObject2, "EventParam", null);
			NotificationCenter.DefaultCenter().PostNotification(this, "On_CrossServerWarShowHide", dynamicObject2);
		}
	}

	public virtual void Main()
	{
	}
}
