/*
 * Opens UI windows by numeric window id. Awake subscribes this component to the
 * "on_HxGameCreatePerfab" notification. Its handler reads a WinId from the event payload, starts
 * unloading unused assets and instantiates one or more Resources prefabs whose names are held in
 * the string fields. It then posts a "main_on_event" notification that reports the creation as
 * done. A few ids build a composite window by putting a character prefab under a panel prefab. All
 * creation goes through the static create_from_resource, which other code can also call directly.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Create_Perfab : MonoBehaviour
{
	/// <summary>
	/// Each string field holds a prefab path under a Resources folder, assigned in the constructor.
	/// Several values differ from the field name (Tattoo is "Tattoo_turn", Zodia is
	/// "TwelveAnimals"), so renaming a prefab means editing the string, not the field.
	/// </summary>
	private string Game_people;

	private string Game_people_center;

	private string Game_people_center_Property;

	private string People_Property;

	private string Bag;

	private string BlackShop;

	private string GatherHero;

	private string Strengthen;

	private string BattleArray;

	private string FireFighting;

	private string Ranking;

	private string HangUp;

	private string Sweep;

	private string Tattoo;

	private string WarCamp;

	private string Market;

	private string SelectWarCamp;

	private string GameLevels;

	private string Daily;

	private string MoneyTree;

	private string GameLevelsReward;

	private string Mail;

	private string VIP;

	private string Checkequip;

	private string ServicePacks;

	private string Battle_Array_Before_Battle_Prepare;

	private string Tong_Page;

	private string Activity;

	private string Gather_Hero_Battle_Array;

	private string SenceDialogue;

	private string GatherBuyHero;

	private string Setting;

	private string Game_New_Function;

	private string Grip;

	private string ChatPage;

	private string Recharge;

	private string RechargeAp;

	private string Zodia;

	private string RechargePackage;

	private string OnLinePackage;

	private string Tong_Invite;

	private string SignActivity;

	private string Bag_Reel;

	private string GemPanel;

	private string PutDown;

	private string GroupBuy;

	private string GemSuccint;

	private string LimitActivity;

	private string DiscountStores;

	private string BossBattle;

	private string Answer;

	private string TatooActivite;

	private string Wing;

	private string SoulChange;

	private string Maze;

	private string StrengthenHero;

	private string Tianming;

	private string DanSoul;

	private string Loyalty;

	private string ChargeDart;

	private string BecomeStrong;

	private string TurnTable;

	private string Game_Point_Gift;

	private string CrossWar;

	private string EscortCarEnd;

	private string TaskReward;

	private string VipTable;

	private string DiamondsTable;

	/// <summary>
	/// Ghostlands and Artifact are public, so Unity serializes them, and a value saved on the scene
	/// or prefab replaces the constructor's default.
	/// </summary>
	public string Ghostlands;

	public string Artifact;

	private string CheckHero;

	private Common_Param_function My_Common;

	/// <summary>
	/// Awake sets this to true; the shown code only reads and writes it through set_isleft and
	/// get_isleft.
	/// </summary>
	private bool isleft;

	/// <summary>
	/// Thresholds compared with Bonjour.get_available_mem(): the lower one applies when
	/// SHUserInfo.LowMem is set, the higher one otherwise.
	/// </summary>
	private float minNeededMem;

	private float lowMenminNeededMem;

	public Create_Perfab()
	{
		Game_people = "Game_People_Common";
		Game_people_center = "Game_people_center";
		Game_people_center_Property = "Game_people_center_Property";
		People_Property = "People_Property";
		Bag = "Bag";
		BlackShop = "BlackShop";
		GatherHero = "GatherHero";
		Strengthen = "Strengthen";
		BattleArray = "BattleArray";
		FireFighting = "FireFighting";
		Ranking = "Ranking";
		HangUp = "HangUp";
		Sweep = "Sweep";
		Tattoo = "Tattoo_turn";
		WarCamp = "WarCamp";
		Market = "Market";
		SelectWarCamp = "SelectWarCamp";
		GameLevels = "GameLevels";
		Daily = "Daily";
		MoneyTree = "MoneyTree";
		GameLevelsReward = "GameLevelsReward";
		Mail = "Mail";
		VIP = "VIP";
		Checkequip = "Check_equip";
		ServicePacks = "ServicePacks";
		Battle_Array_Before_Battle_Prepare = "Battle_Array_Before_Battle_Prepare";
		Tong_Page = "Tong_Page";
		Activity = "Activity";
		Gather_Hero_Battle_Array = "Gather_Hero_Battle_Array";
		SenceDialogue = "SenceDialogue";
		GatherBuyHero = "GatherBuyHero";
		Setting = "SettingPage";
		Game_New_Function = "Game_New_Function";
		Grip = "Grip";
		ChatPage = "ChatPage";
		Recharge = "Recharge";
		RechargeAp = "RechargeAp";
		Zodia = "TwelveAnimals";
		RechargePackage = "RechargePackage";
		OnLinePackage = "OnlineReward";
		Tong_Invite = "Tong_Invite_Window";
		SignActivity = "SignActivity";
		Bag_Reel = "Bag_Reel";
		GemPanel = "GemInlaid";
		PutDown = "Insurgency";
		GroupBuy = "GroupBuy";
		GemSuccint = "GemWash";
		LimitActivity = "LimitActivity";
		DiscountStores = "DiscountStores";
		BossBattle = "BossBattle";
		Answer = "Answer";
		TatooActivite = "Tattoo_frame_center_activation";
		Wing = "Wing";
		SoulChange = "SoulChange";
		Maze = "Maze";
		StrengthenHero = "Strength_Hero_Battle_Array";
		Tianming = "TianMing";
		DanSoul = "DanSoul";
		Loyalty = "Loyalty";
		ChargeDart = "ChargeDart";
		BecomeStrong = "BecomeStrong";
		TurnTable = "ActivityTurn";
		Game_Point_Gift = "Game_Point_Gift";
		CrossWar = "CrossServerWar";
		EscortCarEnd = "ChargeDartAccounts";
		TaskReward = "TaskRewardPage";
		VipTable = "VipTable";
		DiamondsTable = "DiamondsTable";
		Ghostlands = "Ghostlands";
		Artifact = "Artifacts";
		CheckHero = "CheckHero";
		minNeededMem = 50f;
		lowMenminNeededMem = 30f;
	}

	/// <summary>
	/// Registers under the same name as the handler method below; the registration must happen
	/// before any window request is posted, or that request is missed.
	/// </summary>
	public virtual void Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGameCreatePerfab");
		isleft = true;
	}

	/// <summary>
	/// Start waits on load_big_resources, which returns an empty enumerator, so the coroutine ends
	/// at once.
	/// </summary>
	public virtual System.Collections.IEnumerator Start()
	{
		yield return StartCoroutine_Auto(load_big_resources());
	}

	public virtual void set_isleft(bool b)
	{
		isleft = b;
	}

	public virtual bool get_isleft()
	{
		return isleft;
	}

	public virtual void on_HxGameCreatePerfab(Notification e)
	{
		// The payload is expected to carry an "EventParam" object; it is coerced to DynamicObject
		// when it is not one already, and a value that cannot be coerced makes the coercion fail
		// before any window is created.
		object anyType = Reflect.field(e.data, "EventParam");
		if (!(anyType is haxe.lang.DynamicObject))
		{
			anyType = Boo.Lang.Runtime.RuntimeServices.Coerce(anyType, typeof(haxe.lang.DynamicObject));
		}
		haxe.lang.DynamicObject dynamicObject = (haxe.lang.DynamicObject)anyType;
		// WinId must unbox to an int; it chooses the prefab(s) in the switch below.
		int num = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(dynamicObject, "WinId"));
		// Unloading starts on every request, even an invalid one. StartCoroutine runs the
		// coroutine up to its first yield, so Resources.UnloadUnusedAssets is already called here.
		StartCoroutine_Auto(release_resources());
		// A second unload is started when free memory is below the threshold, for example below 30
		// on a LowMem device or below 50 otherwise.
		if (SHUserInfo.LowMem)
		{
			if (!(Bonjour.get_available_mem() >= lowMenminNeededMem))
			{
				StartCoroutine_Auto(release_resources());
			}
		}
		else if (!(Bonjour.get_available_mem() >= minNeededMem))
		{
			StartCoroutine_Auto(release_resources());
		}
		// A negative id stops here: no window is created and no "Done" event is posted, although
		// the unload above has already started.
		if (num < 0)
		{
			return;
		}
		// Records the requested id through Und3WindowId before the window is built.
		Und3WindowId.SetId(Und3WindowId.Get_WIN_id(), num);
		Transform transform = null;
		Transform transform2 = null;
		switch (num)
		{
		// Composite windows (ids 7, 2, 8 and 31) instantiate the shared character prefab and then
		// parent it under the panel, so it follows the panel's transform and is destroyed with it.
		case 7:
		{
			transform = create_from_resource(Game_people);
			create_from_resource(Game_people_center);
			transform2 = create_from_resource(Bag);
			transform.parent = transform2;
			break;
		}
		case 2:
		{
			transform = create_from_resource(Game_people);
			transform2 = create_from_resource(People_Property);
			transform.parent = transform2;
			break;
		}
		case 3:
			create_from_resource(GatherHero);
			break;
		case 5:
			create_from_resource(BlackShop);
			break;
		case 8:
		{
			transform = create_from_resource(Game_people);
			create_from_resource(Game_people_center);
			transform2 = create_from_resource(Strengthen);
			transform.parent = transform2;
			break;
		}
		case 4:
			create_from_resource(BattleArray);
			break;
		case 6:
			create_from_resource(FireFighting);
			break;
		case 12:
			create_from_resource(Ranking);
			break;
		case 9:
			// Some windows (ids 9, 19, 21, 22, 24, 36 and 46) set ClickLayer.NowClickLayer to 1
			// before the prefab is created.
			ClickLayer.NowClickLayer = 1;
			create_from_resource(HangUp);
			break;
		case 10:
			create_from_resource(Sweep);
			break;
		case 14:
			create_from_resource(Tattoo);
			break;
		case 18:
			create_from_resource(WarCamp);
			break;
		case 19:
			ClickLayer.NowClickLayer = 1;
			create_from_resource(Market);
			break;
		case 20:
			create_from_resource(SelectWarCamp);
			break;
		case 21:
			ClickLayer.NowClickLayer = 1;
			create_from_resource("GameLevels");
			break;
		case 22:
			ClickLayer.NowClickLayer = 1;
			create_from_resource(Daily);
			break;
		case 23:
			create_from_resource(MoneyTree);
			break;
		case 24:
			ClickLayer.NowClickLayer = 1;
			create_from_resource(GameLevelsReward);
			break;
		case 25:
			create_from_resource(Mail);
			break;
		case 30:
			create_from_resource(VIP);
			break;
		case 31:
		{
			transform = create_from_resource(Game_people);
			create_from_resource(Game_people_center_Property);
			transform2 = create_from_resource(Checkequip);
			transform.parent = transform2;
			break;
		}
		case 17:
			create_from_resource(ServicePacks);
			break;
		case 16:
			create_from_resource(Battle_Array_Before_Battle_Prepare);
			break;
		case 11:
			create_from_resource(Tong_Page);
			break;
		case 29:
			create_from_resource(Activity);
			break;
		case 35:
			create_from_resource(SenceDialogue);
			break;
		case 13:
			create_from_resource(Gather_Hero_Battle_Array);
			break;
		case 37:
			create_from_resource(GatherBuyHero);
			break;
		case 36:
			ClickLayer.NowClickLayer = 1;
			create_from_resource(Setting);
			break;
		case 43:
			create_from_resource(Game_New_Function);
			break;
		case 38:
			create_from_resource(Grip);
			break;
		case 46:
		{
			ClickLayer.NowClickLayer = 1;
			Transform transform3 = create_from_resource(ChatPage);
			// The chat window's GameObject is passed on through a "get_chat_page_gameobject"
			// notification so that listeners can reach the new instance.
			NotificationCenter.DefaultCenter().PostNotification(this, "get_chat_page_gameobject", transform3.gameObject);
			break;
		}
		case 47:
			// callPayType picks the recharge prefab: 2 gives Recharge, 1 gives RechargeAp, and any
			// other value creates nothing but still posts "Done".
			if (Bonjour.callPayType() == 2)
			{
				create_from_resource(Recharge);
			}
			else if (Bonjour.callPayType() == 1)
			{
				create_from_resource(RechargeAp);
			}
			break;
		case 34:
			create_from_resource(Zodia);
			break;
		case 45:
			create_from_resource(RechargePackage);
			break;
		case 44:
			create_from_resource(OnLinePackage);
			break;
		case 48:
			create_from_resource(Tong_Invite);
			break;
		case 41:
			create_from_resource(SignActivity);
			break;
		case 49:
			create_from_resource(Bag_Reel);
			break;
		case 32:
			transform2 = create_from_resource(GemPanel);
			break;
		case 39:
			create_from_resource(PutDown);
			break;
		case 40:
			create_from_resource(GroupBuy);
			break;
		case 50:
			create_from_resource(GemSuccint);
			break;
		case 52:
			create_from_resource(LimitActivity);
			break;
		case 53:
			create_from_resource(DiscountStores);
			break;
		case 33:
			create_from_resource(BossBattle);
			break;
		case 28:
			create_from_resource(Answer);
			break;
		case 54:
			// Unity names an instance after its prefab plus "(Clone)", so this lookup stops a
			// second activation panel from being opened while one exists.
			if ((UnityEngine.Object)GameObject.Find("Tattoo_frame_center_activation(Clone)") == (UnityEngine.Object)null)
			{
				create_from_resource(TatooActivite);
			}
			break;
		case 58:
			create_from_resource(Tianming);
			break;
		case 56:
			create_from_resource(Wing);
			break;
		case 55:
			create_from_resource(SoulChange);
			break;
		case 57:
			create_from_resource(Maze);
			break;
		case 59:
			create_from_resource(StrengthenHero);
			break;
		case 60:
			create_from_resource(DanSoul);
			break;
		case 61:
			create_from_resource(Loyalty);
			break;
		case 62:
			create_from_resource(ChargeDart);
			break;
		case 65:
			create_from_resource(BecomeStrong);
			break;
		case 64:
			create_from_resource(TurnTable);
			break;
		case 66:
			create_from_resource(Game_Point_Gift);
			break;
		case 67:
			create_from_resource(CrossWar);
			break;
		case 68:
			create_from_resource(EscortCarEnd);
			break;
		case 76:
			create_from_resource(TaskReward);
			break;
		case 77:
			create_from_resource(VipTable);
			break;
		case 78:
			create_from_resource(DiamondsTable);
			break;
		case 72:
			create_from_resource(CheckHero);
			break;
		case 71:
			create_from_resource(Artifact);
			break;
		case 73:
			create_from_resource(Ghostlands);
			break;
		}
		// Ids that match no case fall through to here as well. The original EventParam object is
		// sent back, so listeners see the same WinId that was requested.
		haxe.lang.DynamicObject dynamicObject2 = new haxe.lang.DynamicObject();
		Reflect.setField(dynamicObject2, "EventType", "click");
		Reflect.setField(dynamicObject2, "EventNode", "Create");
		Reflect.setField(dynamicObject2, "EventFrom", "UIGameCreatePerfab");
		Reflect.setField(dynamicObject2, "EventThingsName", "Done");
		Reflect.setField(dynamicObject2, "EventParam", dynamicObject);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", dynamicObject2);
	}

	/// <summary>
	/// Synchronously loads the named Transform prefab and returns a new instance of it. If no
	/// resource matches the name, Load returns null and Instantiate fails.
	/// </summary>
	public static Transform create_from_resource(string _name)
	{
		Transform transform = (Transform)Resources.Load(_name, typeof(Transform));
		Transform transform2 = (Transform)UnityEngine.Object.Instantiate(transform);
		return transform2;
	}

	/// <summary>
	/// This method contains no yield, so the prefab is instantiated at call time rather than when
	/// the enumerator is iterated. The instance is not returned, and the enumerator it returns is
	/// empty.
	/// </summary>
	public virtual System.Collections.IEnumerator create_from_resource2(string _name)
	{
		Transform original = (Transform)Resources.Load(_name, typeof(Transform));
		Transform o = (Transform)UnityEngine.Object.Instantiate(original);
		return UnityScript.Lang.UnityRuntimeServices.EmptyEnumerator;
	}

	/// <summary>
	/// Yielding the AsyncOperation lets a caller that waits on this coroutine resume only after the
	/// unload has finished.
	/// </summary>
	public virtual System.Collections.IEnumerator release_resources()
	{
		yield return Resources.UnloadUnusedAssets();
	}

	/// <summary>
	/// Returns an empty enumerator, so Start has nothing to wait for.
	/// </summary>
	public virtual System.Collections.IEnumerator load_big_resources()
	{
		return UnityScript.Lang.UnityRuntimeServices.EmptyEnumerator;
	}

	public virtual void Main()
	{
	}
}
