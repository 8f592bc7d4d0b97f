/*
 * Builds and keeps the main-scene menu buttons in step with incoming notifications: a vertical
 * row, a horizontal column, an upper row and two lower rows, plus the VIP and diamond tables, a
 * recharge-package button, buff-drug icons and gang buttons. Awake registers the handlers. An
 * "Init" menu notification destroys the current buttons, then for each entry maps its server id to
 * a menu type and slot id, searches the matching list for a sorted insert slot, instantiates a
 * button there and re-lays out the entries after it. Game_Accept_param_my carries the type, id and
 * slot between those three steps, so they must run in that order for each entry. Positions come
 * from the Transform_start_point anchors minus a per-slot spacing. Some values computed during
 * layout (RechargePackageShowPos, VIPTableShowPos, anchor 4) are read later by other handlers.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;
using haxe.lang;
using Runtime = Boo.Lang.Runtime.RuntimeServices;

[Serializable]
public class Game_Accept : MonoBehaviour
{
	/// <summary>
	/// Index 0 is the normal button material and index 1 is used when an entry arrives with IsGray
	/// set. The *_Material methods put a button back on index 0.
	/// </summary>
	public Material[] Menu_material;
	/// <summary>
	/// Menu_Param entries for type 0 buttons, kept sorted by Menu_Param.index. An entry's position
	/// in this array is its slot, and the slot times mene_v is subtracted from
	/// Transform_start_point[0].x.
	/// </summary>
	private UnityScript.Lang.Array Menu_list_V;
	/// <summary>
	/// Type 1 entries. Each slot lies mene_h further below Transform_start_point[1].
	/// </summary>
	private UnityScript.Lang.Array Menu_list_H;
	/// <summary>
	/// Type 2 entries laid out leftward from Transform_start_point[2]. The first three slots use
	/// mene_v spacing and later slots use mene_vs.
	/// </summary>
	private UnityScript.Lang.Array Menu_list_UP;
	/// <summary>
	/// Type 3 entries, parented under the "DownBtns" child of Transform_parent[3] and spaced by
	/// mene_vs from Transform_start_point[3].
	/// </summary>
	private UnityScript.Lang.Array Menu_list_Down;
	/// <summary>
	/// Type 4 entries, parented under "DownBtns2" and spaced from Transform_start_point[4]. The
	/// layout of the horizontal column moves that anchor.
	/// </summary>
	private UnityScript.Lang.Array Menu_list_Down2;
	/// <summary>
	/// Written by on_HxGameMenuAccept_up_check as one mene_v left of the last up-row entry it
	/// repositions, and used as the spawn position of "Info_RechargePackage". It stays at the zero
	/// vector until up_check has processed at least one entry.
	/// </summary>
	private UnityEngine.Vector3 RechargePackageShowPos;
	/// <summary>
	/// Written by on_HxGameMenuAccept_h_check from the horizontal entry whose index is 3, shifted
	/// left by mene_v. Both the VIP table and the diamond table start from it.
	/// </summary>
	private UnityEngine.Vector3 VIPTableShowPos;
	/// <summary>
	/// Parents by index: [0] vertical buttons and the VIP and diamond tables, [1] horizontal
	/// buttons, [2] up buttons, [3] the holder of the DownBtns and DownBtns2 children, [4] the
	/// recharge-package button.
	/// </summary>
	public Transform[] Transform_parent;
	/// <summary>
	/// One world-space anchor for each menu type from 0 to 4. Every slot position is derived by
	/// subtracting slot times spacing from these positions. Anchor 4 is moved at runtime by Start
	/// and h_check.
	/// </summary>
	public Transform[] Transform_start_point;
	/// <summary>
	/// Default button prefab, used for most menu entries and for the recharge-package button.
	/// </summary>
	public Transform Transform_base;
	/// <summary>
	/// Prefab for the horizontal and up entries with slot id 4. These receive set_animation_obj and
	/// on_father_icon_init messages after creation.
	/// </summary>
	public Transform Transform_Base_Parent_Icon;
	/// <summary>
	/// Prefab for vertical slot ids 3, 4, 6 and 7 and for up slot id 3.
	/// </summary>
	public Transform Transform_Base_State_Time;
	/// <summary>
	/// Prefab spawned for a VIP-table entry with id 77; the clone is named "Info_VIPTable".
	/// </summary>
	public Transform Transform_Base_VIP_Table;
	/// <summary>
	/// Prefab spawned for an entry with id 78; the clone is named "Info_DiamondsTable".
	/// </summary>
	public Transform Transform_Base_Diamond_Table;
	/// <summary>
	/// Effects spawned by the flash handlers. [0] and [1] are attached to buttons at two different
	/// local offsets. [3] is spawned without a parent on "LevelUp".
	/// </summary>
	public Transform[] Flash_Transform;
	[NonSerialized]
	public static bool DiamondUnlocked;
	/// <summary>
	/// Prefab cloned once per buff-drug icon. Drug_start supplies the parent and the base local
	/// position of the icons.
	/// </summary>
	public Transform Drug_perfab;
	public Transform Drug_start;
	[NonSerialized]
	private static int Drug_Length;
	/// <summary>
	/// Drug icon transforms in creation order. This class only adds to the list; icons beyond the
	/// current count are hidden at local y -30 instead of destroyed.
	/// </summary>
	private UnityScript.Lang.Array Drug_Arrlist;
	/// <summary>
	/// [0] and [1] are the prestige and addition buttons. The tips handler uses index Type+1.
	/// </summary>
	public Transform[] Gang_Transform;
	/// <summary>
	/// Scratch record written by the id mapping and the slot search, then read by the create and
	/// re-layout calls. A value of -1 means no mapping or no free slot. Awake replaces any
	/// serialized value with a fresh record.
	/// </summary>
	public Game_Accept_param Game_Accept_param_my;
	/// <summary>
	/// Step between horizontal slots in the vertical and up rows. Start also uses it for the x
	/// offset of anchor 4.
	/// </summary>
	private float mene_v = 0.6f;
	/// <summary>
	/// Vertical step between slots of the horizontal column.
	/// </summary>
	private float mene_h = 0.6f;
	/// <summary>
	/// Step used by both lower rows and by up-row slots from 3 onward.
	/// </summary>
	private float mene_vs = 0.6f;
	private int Gang_num = 0;
	/// <summary>
	/// The VIP table object. While it exists, a "VipTable" notification builds nothing, and
	/// "RefreshVipTable" forwards its text to this object.
	/// </summary>
	private GameObject MenuVIPTableBtn;
	/// <summary>
	/// Highest Menu_Param.index seen by a non-animated h_check pass, starting at -1. It decides
	/// whether anchor 4 follows that entry and whether it drops one extra step.
	/// </summary>
	private int HxGameMenuAccept_h_now_index = -1;
	
	/// <summary>
	/// The lists and the -1 defaults are set before the observers are added, so a handler that runs
	/// afterwards finds empty lists. Each observer string matches one handler method of this class.
	/// </summary>
	public virtual void Awake()
	{
		Menu_list_V = new UnityScript.Lang.Array();
		Menu_list_H = new UnityScript.Lang.Array();
		Menu_list_UP = new UnityScript.Lang.Array();
		Menu_list_Down = new UnityScript.Lang.Array();
		Menu_list_Down2 = new UnityScript.Lang.Array();
		Drug_Arrlist = new UnityScript.Lang.Array();
		Game_Accept_param_my = new Game_Accept_param();
		Game_Accept_param_my.Gmenu_type = -1;
		Game_Accept_param_my.Gmenu_id = -1;
		Game_Accept_param_my.Gmenu_insert = -1;
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGameMenuAccept");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGameMenuFlash");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxBuffDrug");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGangPrestige");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGangAddition");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGangMainTips");
	}
	
	/// <summary>
	/// Moves anchor 4 four mene_h steps below anchor 1 and one mene_v to its left. For example,
	/// anchor 1 at (5, 3) with the default 0.6 spacing puts anchor 4 at (4.4, 0.6). h_check later
	/// overwrites the y value.
	/// </summary>
	public virtual void Start()
	{
		float y;
		float x;
		UnityEngine.Vector3 position;
		UnityEngine.Vector3 vector;
		y = Transform_start_point[1].transform.position.y - mene_h * 4;
		position = Transform_start_point[4].transform.position;
		position.y = y;
		Transform_start_point[4].transform.position = vector = position;
		x = Transform_start_point[1].transform.position.x - mene_v;
		position = Transform_start_point[4].transform.position;
		position.x = x;
		Transform_start_point[4].transform.position = vector = position;
	}

	/// <summary>
	/// "Show" tags Gang_Transform[0] with "UIGangPrestige" as its event source and moves it to a
	/// fixed local position. "Hide" only drops its local y to -30 and keeps x. Any other event name
	/// does nothing.
	/// </summary>
	public virtual void on_HxGangPrestige(Notification e)
	{
		MainSence_Gang_Button_Down_RT component;
		float x;
		UnityEngine.Vector3 localPosition;
		float y;
		UnityEngine.Vector3 localPosition2;
		float y2;
		UnityEngine.Vector3 localPosition3;
		object obj = Reflect.field(e.data, "EventThingsName");
		if (Runtime.EqualityOperator(obj, "Show"))
		{
			component = (MainSence_Gang_Button_Down_RT)Gang_Transform[0].GetComponent("MainSence_Gang_Button_Down_RT");
			component.EventFroms = "UIGangPrestige";
			x = 1.959506f;
			localPosition = Gang_Transform[0].localPosition;
			float single;
			localPosition.x = single = x;
			UnityEngine.Vector3 vector;
			Gang_Transform[0].localPosition = vector = localPosition;
			y = 0.7448441f;
			localPosition2 = Gang_Transform[0].localPosition;
			float single2;
			localPosition2.y = single2 = y;
			UnityEngine.Vector3 vector2;
			Gang_Transform[0].localPosition = vector2 = localPosition2;
		}
		else
		{
			if (Runtime.EqualityOperator(obj, "Hide"))
			{
				// Local y -30 is how this class hides objects instead of deactivating them; the
				// icons are moved out of view.
				y2 = -30f;
				localPosition3 = Gang_Transform[0].localPosition;
				float single3;
				localPosition3.y = single3 = y2;
				UnityEngine.Vector3 vector3;
				Gang_Transform[0].localPosition = vector3 = localPosition3;
			}
		}
	}

	/// <summary>
	/// Same behaviour as the prestige handler but for Gang_Transform[1]: it uses its own fixed x
	/// and the event source "UIGangAddition".
	/// </summary>
	public virtual void on_HxGangAddition(Notification e)
	{
		MainSence_Gang_Button_Down_RT component;
		float x;
		UnityEngine.Vector3 localPosition;
		float y;
		UnityEngine.Vector3 localPosition2;
		float y2;
		UnityEngine.Vector3 localPosition3;
		object obj = Reflect.field(e.data, "EventThingsName");
		if (Runtime.EqualityOperator(obj, "Show"))
		{
			component = (MainSence_Gang_Button_Down_RT)Gang_Transform[1].GetComponent("MainSence_Gang_Button_Down_RT");
			component.EventFroms = "UIGangAddition";
			x = 2.282752f;
			localPosition = Gang_Transform[1].localPosition;
			float single;
			localPosition.x = single = x;
			UnityEngine.Vector3 vector;
			Gang_Transform[1].localPosition = vector = localPosition;
			y = 0.7448441f;
			localPosition2 = Gang_Transform[1].localPosition;
			float single2;
			localPosition2.y = single2 = y;
			UnityEngine.Vector3 vector2;
			Gang_Transform[1].localPosition = vector2 = localPosition2;
		}
		else
		{
			if (Runtime.EqualityOperator(obj, "Hide"))
			{
				y2 = -30f;
				localPosition3 = Gang_Transform[1].localPosition;
				float single3;
				localPosition3.y = single3 = y2;
				UnityEngine.Vector3 vector3;
				Gang_Transform[1].localPosition = vector3 = localPosition3;
			}
		}
	}

	/// <summary>
	/// On "Show", sets ClickLayer.NowClickLayer to 5 and takes Type from EventParam. It sends
	/// "PageShow" to Gang_Transform[Type+1] and writes the Tips text into that panel's
	/// "Gang_info_tips" child. For example, Type 0 targets Gang_Transform[1]. Type must keep Type+1
	/// inside the array.
	/// </summary>
	public virtual void on_HxGangMainTips(Notification e)
	{
		object obj = Reflect.field(e.data, "EventThingsName");
		if (Runtime.EqualityOperator(obj, "Show"))
		{
			ClickLayer.NowClickLayer = 5;
			object obj2 = Reflect.field(e.data, "EventParam");
			// Values read through Reflect.field are untyped. Runtime.Coerce converts them only
			// when they are not already the expected type.
			if (!(obj2 is DynamicObject))
			{
				obj2 = Runtime.Coerce(obj2, typeof(DynamicObject));
			}
			DynamicObject dynamicObject = (DynamicObject)obj2;
			int num = Runtime.UnboxInt32(Reflect.field(dynamicObject, "Type"));
			Gang_Transform[num + 1].SendMessage("PageShow");
			Transform transform = Gang_Transform[num + 1].FindChild("Gang_info_tips");
			ColorTextMain colorTextMain = (ColorTextMain)transform.GetComponent("ColorTextMain");
			ColorTextMain colorTextMain2 = colorTextMain;
			object data = Reflect.field(dynamicObject, "Tips");
			if (!(data is string))
			{
				data = Runtime.Coerce(data, typeof(string));
			}
			colorTextMain2.change_text((string)data);
		}
	}

	/// <summary>
	/// "Flash" passes EventParam on to on_HxGameMenuFlash_id. "LevelUp" spawns a copy of
	/// Flash_Transform[3] with no parent.
	/// </summary>
	public virtual void on_HxGameMenuFlash(Notification e)
	{
		object obj = Reflect.field(e.data, "EventThingsName");
		if (Runtime.EqualityOperator(obj, "Flash"))
		{
			Game_Accept game_Accept = this;
			object obj2 = Reflect.field(e.data, "EventParam");
			if (!(obj2 is DynamicObject))
			{
				obj2 = Runtime.Coerce(obj2, typeof(DynamicObject));
			}
			game_Accept.on_HxGameMenuFlash_id((DynamicObject)obj2);
		}
		else
		{
			if (Runtime.EqualityOperator(obj, "LevelUp"))
			{
				UnityEngine.Object.Instantiate(Flash_Transform[3]);
			}
		}
	}

	/// <summary>
	/// Only "Show" is handled. EventParam is expected to be an array of entries that carry X and Y
	/// sprite coordinates.
	/// </summary>
	public virtual void on_HxBuffDrug(Notification e)
	{
		object obj = Reflect.field(e.data, "EventThingsName");
		if (Runtime.EqualityOperator(obj, "Show"))
		{
			on_HxBuffDrug_show(Reflect.field(e.data, "EventParam"));
		}
	}

	/// <summary>
	/// Creates icons until Drug_Arrlist holds `large` entries. If the list is already that long,
	/// the loop does not run, but Drug_Length is still refreshed.
	/// </summary>
	public virtual void on_HxBuffDrug_Create(int large)
	{
		int index;
		Transform transform;
		float num;
		UnityEngine.Vector3 localPosition;
		float y;
		UnityEngine.Vector3 localPosition2;
		float x;
		UnityEngine.Vector3 localPosition3;
		for (index = Drug_Arrlist.length; index < large; index++)
		{
			// Each new icon is parented before its local position is set, so the copied values are
			// in the local space of Drug_start's parent. The icon takes Drug_start's y and z.
			transform = (Transform)UnityEngine.Object.Instantiate(Drug_perfab);
			transform.parent = Drug_start.parent;
			num = Drug_start.transform.localPosition.y;
			localPosition = transform.localPosition;
			float single;
			localPosition.y = single = num;
			UnityEngine.Vector3 vector;
			transform.localPosition = vector = localPosition;
			// Despite its name, this value goes into x. Icon k sits k*0.323247 right of
			// Drug_start, so with a start x of 1.0, icon 2 lands at 1.646494.
			y = Drug_start.transform.localPosition.x + index * 0.323247f;
			localPosition2 = transform.localPosition;
			float single2;
			localPosition2.x = single2 = y;
			UnityEngine.Vector3 vector2;
			transform.localPosition = vector2 = localPosition2;
			x = Drug_start.transform.localPosition.z;
			localPosition3 = transform.localPosition;
			float single3;
			localPosition3.z = single3 = x;
			UnityEngine.Vector3 vector3;
			transform.localPosition = vector3 = localPosition3;
			// The name becomes "Game_Drug_pc_" followed by the list index.
			transform.gameObject.name = Runtime.op_Addition("Game_Drug_pc_", index);
			Drug_Arrlist.Add(transform);
		}
		Drug_Length = Drug_Arrlist.length;
	}

	/// <summary>
	/// Makes sure there are enough icons, then shows the first n, where n is the array length. For
	/// each shown icon it sets the sprite UV from X and Y, tells its button component its slot in
	/// num, and restores Drug_start's y. Icons from n onward are hidden. Example: 5 icons and an
	/// array of 2 show icons 0 and 1 and hide icons 2 to 4.
	/// </summary>
	public virtual void on_HxBuffDrug_show(object uv)
	{
		Transform transform;
		object obj;
		DynamicObject dynamicObject;
		The_2D_Tile_Sprite_MeshUV component;
		MainSence_Drug_Button_Down_RT component2;
		float y;
		UnityEngine.Vector3 localPosition;
		float single;
		UnityEngine.Vector3 localPosition2;
		// The count is taken once here. The array is coerced again for each element inside the
		// loop.
		int index = HxArray.getLength((Array)((uv is Array) ? uv : Runtime.Coerce(uv, typeof(Array))));
		on_HxBuffDrug_Create(index);
		for (int i = 0; i < Drug_Length; i++)
		{
			transform = Drug_Arrlist[i] as Transform;
			if (i < index)
			{
				obj = uv;
				if (!(uv is Array))
				{
					obj = Runtime.Coerce(obj, typeof(Array));
				}
				object obj2 = HxArray.getChildByIndex((Array)obj, i);
				if (!(obj2 is DynamicObject))
				{
					obj2 = Runtime.Coerce(obj2, typeof(DynamicObject));
				}
				dynamicObject = (DynamicObject)obj2;
				component = (The_2D_Tile_Sprite_MeshUV)transform.GetComponent("The_2D_Tile_Sprite_MeshUV");
				component.SpriteX = Runtime.UnboxSingle(Reflect.field(dynamicObject, "X"));
				component.SpriteY = Runtime.UnboxSingle(Reflect.field(dynamicObject, "Y"));
				component.set_mesh_uv();
				component2 = (MainSence_Drug_Button_Down_RT)transform.GetComponent("MainSence_Drug_Button_Down_RT");
				component2.num = i;
				y = Drug_start.transform.localPosition.y;
				localPosition = transform.localPosition;
				float single2;
				localPosition.y = single2 = y;
				UnityEngine.Vector3 vector;
				transform.localPosition = vector = localPosition;
			}
			else
			{
				single = -30f;
				localPosition2 = transform.localPosition;
				float single3;
				localPosition2.y = single3 = single;
				UnityEngine.Vector3 vector2;
				transform.localPosition = vector2 = localPosition2;
			}
		}
	}

	/// <summary>
	/// WinId selects a target object by its scene name. If Flash is true, an effect named
	/// "GameMenuFlash" plus WinId is attached under the target. If Flash is false, the object with
	/// that name is removed. A target that is not in the scene gets no effect. Ids 24, 25 and 65
	/// use Flash_Transform[1] at local z 62.15. The other handled ids use Flash_Transform[0] at z
	/// 2.15. Ids 17, 22, 29 and 52 also post "father_menu_button_flash" true when added and false
	/// when removed.
	/// </summary>
	public virtual void on_HxGameMenuFlash_id(DynamicObject v)
	{
		int num;
		Transform transform;
		GameObject gameObject;
		num = Runtime.UnboxInt32(Reflect.field(v, "WinId"));
		transform = null;
		gameObject = null;
		if (Runtime.ToBool(Reflect.field(v, "Flash")))
		{
			int num3 = num;
			if (num3 == 44)
			{
				// The target names match the names given by the *_set methods and the table
				// builders. Renaming a button there breaks its flash lookup.
				gameObject = GameObject.Find("Game_menu_up_OnLinePackage");
				if (gameObject)
				{
					transform = (Transform)UnityEngine.Object.Instantiate(Flash_Transform[0]);
					transform.name = Runtime.op_Addition("GameMenuFlash", num);
					transform.parent = gameObject.transform;
					transform.localPosition = new UnityEngine.Vector3(-0.05538813f, 0.03432341f, 2.15f);
				}
			}
			else
			{
				if (num3 == 45)
				{
					gameObject = GameObject.Find("Info_RechargePackage");
					if (gameObject)
					{
						transform = (Transform)UnityEngine.Object.Instantiate(Flash_Transform[0]);
						transform.name = Runtime.op_Addition("GameMenuFlash", num);
						transform.parent = gameObject.transform;
						transform.localPosition = new UnityEngine.Vector3(-0.05538813f, 0.03432341f, 2.15f);
					}
				}
				else
				{
					if (num3 == 24)
					{
						gameObject = GameObject.Find("Game_menu_Btn_Chapter_Praise");
						if (gameObject)
						{
							transform = (Transform)UnityEngine.Object.Instantiate(Flash_Transform[1]);
							transform.name = Runtime.op_Addition("GameMenuFlash", num);
							transform.parent = gameObject.transform;
							transform.localPosition = new UnityEngine.Vector3(-0.02547274f, -0.07521896f, 62.15f);
						}
					}
					else
					{
						if (num3 == 17)
						{
							gameObject = GameObject.Find("Game_menu_down_ServicePacks");
							if (gameObject)
							{
								transform = (Transform)UnityEngine.Object.Instantiate(Flash_Transform[0]);
								transform.name = Runtime.op_Addition("GameMenuFlash", num);
								transform.parent = gameObject.transform;
								transform.localPosition = new UnityEngine.Vector3(-0.05538813f, 0.03432341f, 2.15f);
								NotificationCenter.DefaultCenter().PostNotification(this, "father_menu_button_flash", true);
							}

						}
						else
						{
							if (num3 == 22)
							{
								gameObject = GameObject.Find("Game_menu_down_Daily");
								if (gameObject)
								{
									transform = (Transform)UnityEngine.Object.Instantiate(Flash_Transform[0]);
									transform.name = Runtime.op_Addition("GameMenuFlash", num);
									transform.parent = gameObject.transform;
									transform.localPosition = new UnityEngine.Vector3(-0.05538813f, 0.03432341f, 2.15f);
									NotificationCenter.DefaultCenter().PostNotification(this, "father_menu_button_flash", true);
								}
							}
							else
							{
								if (num3 == 29)
								{
									gameObject = GameObject.Find("Game_menu_down_Activity");
									if (gameObject)
									{
										transform = (Transform)UnityEngine.Object.Instantiate(Flash_Transform[0]);
										transform.name = Runtime.op_Addition("GameMenuFlash", num);
										transform.parent = gameObject.transform;
										transform.localPosition = new UnityEngine.Vector3(-0.05538813f, 0.03432341f, 2.15f);
										NotificationCenter.DefaultCenter().PostNotification(this, "father_menu_button_flash", true);
									}
								}
								else
								{
									if (num3 == 25)
									{
										gameObject = GameObject.Find("Game_menu_Btn_Mail");
										if (gameObject)
										{
											transform = (Transform)UnityEngine.Object.Instantiate(Flash_Transform[1]);
											transform.name = Runtime.op_Addition("GameMenuFlash", num);
											transform.parent = gameObject.transform;
											transform.localPosition = new UnityEngine.Vector3(-0.02547274f, -0.07521896f, 62.15f);
										}
									}
									else
									{
										if (num3 == 6)
										{
											gameObject = GameObject.Find("Game_menu_v_FireFighting");
											if (gameObject)
											{
												transform = (Transform)UnityEngine.Object.Instantiate(Flash_Transform[0]);
												transform.name = Runtime.op_Addition("GameMenuFlash", num);
												transform.parent = gameObject.transform;
												transform.localPosition = new UnityEngine.Vector3(-0.05538813f, 0.03432341f, 2.15f);
											}
										}
										else
										{
											if (num3 == 52)
											{
												gameObject = GameObject.Find("Game_menu_down_LimitActivity");
												if (gameObject)
												{
													transform = (Transform)UnityEngine.Object.Instantiate(Flash_Transform[0]);
													transform.name = Runtime.op_Addition("GameMenuFlash", num);
													transform.parent = gameObject.transform;
													transform.localPosition = new UnityEngine.Vector3(-0.05538813f, 0.03432341f, 2.15f);
													NotificationCenter.DefaultCenter().PostNotification(this, "father_menu_button_flash", true);
												}
											}
											else
											{
												if (num3 == 64)
												{
													gameObject = GameObject.Find("Game_menu_down_TurnTable");
													if (gameObject)
													{
														transform = (Transform)UnityEngine.Object.Instantiate(Flash_Transform[0]);
														transform.name = Runtime.op_Addition("GameMenuFlash", num);
														transform.parent = gameObject.transform;
														transform.localPosition = new UnityEngine.Vector3(-0.05538813f, 0.03432341f, 2.15f);
													}
												}
												else
												{
													if (num3 == 65)
													{
														gameObject = GameObject.Find("Game_menu_Become_Strong");
														if (gameObject)
														{
															transform = (Transform)UnityEngine.Object.Instantiate(Flash_Transform[1]);
															transform.name = Runtime.op_Addition("GameMenuFlash", num);
															transform.parent = gameObject.transform;
															transform.localPosition = new UnityEngine.Vector3(-0.02547274f, -0.07521896f, 62.15f);
														}
													}
													else
													{
														if (num3 == 77)
														{
															gameObject = GameObject.Find("Info_VIPTable");
															if (gameObject)
															{
																transform = (Transform)UnityEngine.Object.Instantiate(Flash_Transform[0]);
																transform.name = Runtime.op_Addition("GameMenuFlash", num);
																transform.parent = gameObject.transform;
																transform.localPosition = new UnityEngine.Vector3(-0.05538813f, 0.03432341f, 2.15f);
															}
														}
														else
														{
															if (num3 == 78)
															{
																gameObject = GameObject.Find("Info_DiamondsTable");
																if (gameObject)
																{
																	transform = (Transform)UnityEngine.Object.Instantiate(Flash_Transform[0]);
																	transform.name = Runtime.op_Addition("GameMenuFlash", num);
																	transform.parent = gameObject.transform;
																	transform.localPosition = new UnityEngine.Vector3(-0.05538813f, 0.03432341f, 2.15f);
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		else
		{
			// The effect is found by name anywhere in the scene. DestroyImmediate removes it at
			// once instead of at the end of the frame.
			gameObject = GameObject.Find(Runtime.op_Addition("GameMenuFlash", num));
			if (gameObject)
			{
				UnityEngine.Object.DestroyImmediate(gameObject);
			}
			int num4 = num;
			// These four ids are the ones that post the parent flash as true when an effect is
			// added, so the same ids clear it here.
			switch (num4)
			{
				case 17:
				case 22:
				case 29:
				case 52:
					NotificationCenter.DefaultCenter().PostNotification(this, "father_menu_button_flash", false);
					break;
			}
		}
	}

	/// <summary>
	/// Dispatches on EventThingsName. "Init" rebuilds the menus from EventParam. "ChargeGift"
	/// handles the recharge-package button. "VipTable" builds the tables in mode 0.
	/// "RefreshVipTable" forwards a state string in mode 1. Other names do nothing.
	/// </summary>
	public virtual void on_HxGameMenuAccept(Notification e)
	{
		Game_Accept game_Accept;
		object obj;
		game_Accept = this;
		obj = Reflect.field(e.data, "EventThingsName");
		if (Runtime.EqualityOperator(obj, "Init"))
		{
			// Existing buttons are destroyed before the rebuild, so a repeated "Init" replaces the
			// menus instead of stacking a second set.
			Delect_ALL_Array();
			game_Accept.on_HxGameMenuAccept_init(Reflect.field(e.data, "EventParam"));
		}
		else
		{
			if (Runtime.EqualityOperator(obj, "ChargeGift"))
			{
				Game_Accept game_Accept2 = this;
				object obj2 = Reflect.field(e.data, "EventParam");
				if (!(obj2 is DynamicObject))
				{
					obj2 = Runtime.Coerce(obj2, typeof(DynamicObject));
				}
				game_Accept2.on_HxGameMenuChargeGift((DynamicObject)obj2);
			}
			else
			{
				if (Runtime.EqualityOperator(obj, "VipTable"))
				{
					on_HxGameMenuVIPTable(Reflect.field(e.data, "EventParam"), 0);
				}
				else
				{
					if (Runtime.EqualityOperator(obj, "RefreshVipTable"))
					{
						on_HxGameMenuVIPTable(Reflect.field(e.data, "EventParam"), 1);
					}
				}
			}
		}
	}

	/// <summary>
	/// Returns sprite-sheet coordinates for the recharge-package button by EventType: 0 gives (299,
	/// 496), 1 gives (376, 496), 2 gives (452, 496), and any other value gives (0, 0).
	/// </summary>
	public virtual UnityEngine.Vector2 Charge_Gif(int type)
	{
		UnityEngine.Vector2 point;
		point = default(UnityEngine.Vector2);
		int num = type;
		switch (num)
		{
			case 0:
				point.x = 299f;
				point.y = 496f;
				return point;
			case 1:
				point.x = 376f;
				point.y = 496f;
				return point;
			case 2:
				point.x = 452f;
				point.y = 496f;
				return point;
		}
		return point;
	}

	/// <summary>
	/// Mode 0 builds from an array of entries; mode 1 sends a refresh string to the existing VIP
	/// table. Other modes do nothing.
	/// </summary>
	public virtual void on_HxGameMenuVIPTable(object _data, int _type)
	{
		Menu_Menu_Frame_SH menu_Menu_Frame_SH = null;
		int num = _type;
		if (num == 0)
		{
			object obj;
			int num2;
			Transform transform;
			int i;
			DynamicObject dynamicObject;
			int num3;
			obj = _data;
			if (!(obj is Array))
			{
				obj = Runtime.Coerce(obj, typeof(Array));
			}
			num2 = HxArray.getLength((Array)obj);
			// The build runs only while no VIP table object is stored.
			if (!MenuVIPTableBtn)
			{
				transform = null;
				// Entry id 77 creates the VIP table at VIPTableShowPos and stores it in
				// MenuVIPTableBtn. Entry id 78 creates the diamond table. Other ids are ignored.
				for (i = 0; i < num2; i++)
				{
					var obj2 = _data;
					if (!(_data is Array))
					{
						obj2 = Runtime.Coerce(obj2, typeof(Array));
					}
					object obj3 = HxArray.getChildByIndex((Array)obj2, i);
					if (!(obj3 is DynamicObject))
					{
						obj3 = Runtime.Coerce(obj3, typeof(DynamicObject));
					}
					dynamicObject = (DynamicObject)obj3;
					num3 = Runtime.UnboxInt32(Reflect.field(dynamicObject, "id"));
					if (num3 == 77)
					{
						transform = (Transform)UnityEngine.Object.Instantiate(Transform_Base_VIP_Table);
						transform.parent = Transform_parent[0];
						transform.transform.position = VIPTableShowPos;
						transform.gameObject.name = "Info_VIPTable";
						menu_Menu_Frame_SH = (Menu_Menu_Frame_SH)transform.GetComponent("Menu_Menu_Frame_SH");
						menu_Menu_Frame_SH.StringName = "VIPTable";
						MenuVIPTableBtn = transform.gameObject;
						Game_set_UV_scale(transform, Runtime.UnboxInt32(Reflect.field(dynamicObject, "x")), Runtime.UnboxInt32(Reflect.field(dynamicObject, "y")), Runtime.UnboxInt32(Reflect.field(dynamicObject, "w")), Runtime.UnboxInt32(Reflect.field(dynamicObject, "h")), Runtime.UnboxSingle(Reflect.field(dynamicObject, "scalseX")), Runtime.UnboxSingle(Reflect.field(dynamicObject, "scalseY")));
					}
					else
					{
						if (num3 == 78)
						{
							transform = (Transform)UnityEngine.Object.Instantiate(Transform_Base_Diamond_Table);
							transform.parent = Transform_parent[0];
							transform.transform.position = VIPTableShowPos;
							// When the array has more than one entry, the diamond table moves one
							// mene_v further left, so it sits beside the VIP table. For example, a
							// VIPTableShowPos.x of 2.0 puts it at 1.4.
							if (1 < num2)
							{
								float single = transform.transform.position.x - mene_v;
								UnityEngine.Vector3 position = transform.transform.position;
								float single2;
								position.x = single2 = single;
								UnityEngine.Vector3 vector;
								transform.transform.position = vector = position;
							}
							transform.gameObject.name = "Info_DiamondsTable";
							menu_Menu_Frame_SH = (Menu_Menu_Frame_SH)transform.GetComponent("Menu_Menu_Frame_SH");
							menu_Menu_Frame_SH.StringName = "DiamondsTable";
							Game_set_UV_scale(transform, Runtime.UnboxInt32(Reflect.field(dynamicObject, "x")), Runtime.UnboxInt32(Reflect.field(dynamicObject, "y")), Runtime.UnboxInt32(Reflect.field(dynamicObject, "w")), Runtime.UnboxInt32(Reflect.field(dynamicObject, "h")), Runtime.UnboxSingle(Reflect.field(dynamicObject, "scalseX")), Runtime.UnboxSingle(Reflect.field(dynamicObject, "scalseY")));
						}
					}
				}

			}
		}
		else
		{
			if (num == 1)
			{
				object obj4 = _data;
				if (!(_data is string))
				{
					obj4 = Runtime.Coerce(obj4, typeof(string));
				}
				string text = (string)obj4;
				// If no VIP table exists, the refresh string is dropped.
				if (MenuVIPTableBtn)
				{
					MenuVIPTableBtn.SendMessage("vip_table_btn_refresh_state", text);
				}
			}
		}
	}

	/// <summary>
	/// Dispatches on ThingsName. "Init" creates the button if none exists. "Refresh" re-skins an
	/// existing one. "Hide" destroys it. The scene name "Info_RechargePackage" is the lookup key
	/// for all three actions and for flash WinId 45.
	/// </summary>
	public virtual void on_HxGameMenuChargeGift(DynamicObject _v)
	{
		object obj;
		string text;
		Menu_Menu_Frame_SH menu_Menu_Frame_SH;
		Transform transform;
		The_2D_Tile_Sprite_MeshUV component;
		The_2D_Tile_Sprite_MeshUV component2;
		UnityEngine.Vector2 charge_Gif;
		menu_Menu_Frame_SH = null;
		charge_Gif = default(UnityEngine.Vector2);
		obj = Reflect.field(_v, "ThingsName");
		if (!(obj is string))
		{
			obj = Runtime.Coerce(obj, typeof(string));
		}
		text = (string)obj;
		if (Runtime.EqualityOperator(text, "Init"))
		{
			// A missing object converts to false, so the button is created at most once until it
			// is hidden.
			if (!(bool)GameObject.Find("Info_RechargePackage"))
			{
				transform = (Transform)UnityEngine.Object.Instantiate(Transform_base);
				transform.parent = Transform_parent[4];
				transform.transform.position = RechargePackageShowPos;
				transform.gameObject.name = "Info_RechargePackage";
				menu_Menu_Frame_SH = (Menu_Menu_Frame_SH)transform.GetComponent("Menu_Menu_Frame_SH");
				menu_Menu_Frame_SH.StringName = "RechargePackage";
				component = (The_2D_Tile_Sprite_MeshUV)transform.GetComponent("The_2D_Tile_Sprite_MeshUV");
				// EventType chooses the sprite cell through Charge_Gif. For example, EventType 1
				// sets SpriteX to 376 and SpriteY to 496 before the UVs are rebuilt.
				UnityEngine.Vector2 point = charge_Gif = Charge_Gif(Runtime.UnboxInt32(Reflect.field(_v, "EventType")));
				component.SpriteX = point.x;
				component.SpriteY = point.y;
				component.set_mesh_uv();
			}
		}
		else
		{
			if (Runtime.EqualityOperator(text, "Refresh"))
			{
				GameObject gameObject = GameObject.Find("Info_RechargePackage");
				if (gameObject)
				{
					component2 = (The_2D_Tile_Sprite_MeshUV)gameObject.GetComponent("The_2D_Tile_Sprite_MeshUV");
					UnityEngine.Vector2 point2 = charge_Gif = Charge_Gif(Runtime.UnboxInt32(Reflect.field(_v, "EventType")));
					component2.SpriteX = point2.x;
					component2.SpriteY = point2.y;
					component2.set_mesh_uv();
				}
			}
			else
			{
				if (Runtime.EqualityOperator(text, "Hide") && (bool)GameObject.Find("Info_RechargePackage"))
				{
					UnityEngine.Object.DestroyImmediate(GameObject.Find("Info_RechargePackage"));
				}
			}
		}
	}

	/// <summary>
	/// On return, Game_Accept_param_my holds the mapped type, the slot id and the insert slot for
	/// menuid. For an id without a mapping, type stays -1, so the slot search runs no branch and
	/// Gmenu_insert keeps its previous value.
	/// </summary>
	public virtual void on_HxGameMenuAccept_Game_Accept_param(int menuid)
	{
		Game_Accept game_Accept;
		game_Accept = this;
		game_Accept.on_HxGameMenuAccept_type_id_insert(menuid);
		game_Accept.on_HxGameMenuAccept_index_Arrray(Game_Accept_param_my.Gmenu_type, Game_Accept_param_my.Gmenu_id);
	}

	/// <summary>
	/// Runs two passes over the same array. The first pass sets DiamondUnlocked before any
	/// horizontal slot math reads it. The second pass maps, creates and re-lays out each entry in
	/// array order.
	/// </summary>
	private void on_HxGameMenuAccept_init(object m_v)
	{
		object num;
		int num3;
		DynamicObject dynamicObject;
		num = ((m_v is Array) ? m_v : Runtime.Coerce(m_v, typeof(Array)));
		int i = HxArray.getLength((Array)num);
		int j = 0;
		for (j = 0; j < i; j++)
		{
			num3 = -1;
			object at = m_v;
			if (!(m_v is Array))
			{
				at = Runtime.Coerce(at, typeof(Array));
			}
			object obj = HxArray.getChildByIndex((Array)at, j);
			if (!(obj is DynamicObject))
			{
				obj = Runtime.Coerce(obj, typeof(DynamicObject));
			}
			dynamicObject = (DynamicObject)obj;
			num3 = Runtime.UnboxInt32(Reflect.field(dynamicObject, "id"));
			// The scan stops at the first entry whose id is 32.
			if (!Runtime.EqualityOperator(num3, null) && num3 == 32)
			{
				DiamondUnlocked = true;
				break;
			}
		}
		j = 0;
		for (j = 0; j < i; j++)
		{
			object at = m_v;
			if (!(m_v is Array))
			{
				at = Runtime.Coerce(at, typeof(Array));
			}
			object obj = HxArray.getChildByIndex((Array)at, j);
			if (!(obj is DynamicObject))
			{
				obj = Runtime.Coerce(obj, typeof(DynamicObject));
			}
			dynamicObject = (DynamicObject)obj;
			// An id that converts to false, such as 0, is skipped.
			if (Runtime.ToBool(Reflect.field(dynamicObject, "id")))
			{
				on_HxGameMenuAccept_Game_Accept_param(Runtime.UnboxInt32(Reflect.field(dynamicObject, "id")));
				on_HxGameMenuAccept_Create(Game_Accept_param_my.Gmenu_type, Game_Accept_param_my.Gmenu_insert, Game_Accept_param_my.Gmenu_id, Runtime.UnboxInt32(Reflect.field(dynamicObject, "x")), Runtime.UnboxInt32(Reflect.field(dynamicObject, "y")), Runtime.UnboxInt32(Reflect.field(dynamicObject, "w")), Runtime.UnboxInt32(Reflect.field(dynamicObject, "h")), Runtime.UnboxSingle(Reflect.field(dynamicObject, "scalseX")), Runtime.UnboxSingle(Reflect.field(dynamicObject, "scalseY")), Runtime.UnboxBoolean(Reflect.field(dynamicObject, "IsGray")));
				// The new button was already placed by its set method. Only the entries after it,
				// from insert+1 on, are snapped to their new slots, without animation.
				on_HxGameMenuAccept_Create_check(Game_Accept_param_my.Gmenu_type, Game_Accept_param_my.Gmenu_insert + 1, false);
			}
		}
	}

	/// <summary>
	/// Routes the slot search to the list of the given type. Types outside 0 to 4 do nothing.
	/// </summary>
	private void on_HxGameMenuAccept_index_Arrray(int type, int menuid)
	{
		Game_Accept game_Accept;
		game_Accept = this;
		int num = type;
		if (num == 0)
		{
			game_Accept.on_HxGameMenuAccept_vindex_Arrray(menuid);
		}
		else
		{
			if (num == 1)
			{
				game_Accept.on_HxGameMenuAccept_hindex_Arrray(menuid);
			}
			else
			{
				if (num == 2)
				{
					game_Accept.on_HxGameMenuAccept_upindex_Arrray(menuid);
				}
				else
				{
					if (num == 3)
					{
						game_Accept.on_HxGameMenuAccept_downindex_Arrray(menuid);
					}
					else
					{
						if (num == 4)
						{
							game_Accept.on_HxGameMenuAccept_downindex_Arrray2(menuid);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Computes the world position of a slot without creating anything. Insert -1 returns the zero
	/// vector. For type 1 with DiamondUnlocked, the slot is raised by one step. For type 2, slots
	/// from 3 onward switch to mene_vs: with an anchor x of 10 and the default 0.6 spacing, slot 5
	/// gives 10 - 1.8 - 1.2 = 7.0.
	/// </summary>
	public virtual UnityEngine.Vector3 on_HxGameMenuAccept_index_pos(int type, int insert)
	{
		UnityEngine.Vector3 point;
		point = default(UnityEngine.Vector3);
		if (insert != -1)
		{
			int num = type;
			switch (num)
			{
				case 0:
					point.x = Transform_start_point[0].position.x - insert * mene_v;
					point.y = Transform_start_point[0].position.y;
					point.z = Transform_start_point[0].position.z;
					break;
				case 1:
					point.x = Transform_start_point[1].position.x;
					point.y = !DiamondUnlocked ? ((float)(Transform_start_point[1].position.y - insert * mene_h)) : ((float)(Transform_start_point[1].position.y - (insert - 1) * mene_h));
					point.z = Transform_start_point[1].position.z;
					break;
				case 2:
					if (insert >= 3)
					{
						point.x = Transform_start_point[2].position.x - 3 * mene_v - (insert - 3) * mene_vs;
						point.y = Transform_start_point[2].position.y;
					}
					else
					{
						point.x = Transform_start_point[2].position.x - insert * mene_v;
						point.y = Transform_start_point[2].position.y;
					}
					point.z = Transform_start_point[2].position.z;
					break;
				case 3:
					point.x = Transform_start_point[3].position.x - insert * mene_v;
					point.y = Transform_start_point[3].position.y;
					point.z = Transform_start_point[3].position.z;
					break;
				case 4:
					point.x = Transform_start_point[4].position.x - insert * mene_v;
					point.y = Transform_start_point[4].position.y;
					point.z = Transform_start_point[4].position.z;
					break;
			}
		}
		return point;
	}

	/// <summary>
	/// Finds the first entry whose index is greater than menuid and uses its slot, which keeps the
	/// list sorted by index. An entry with the same index is not greater, so a new one goes after
	/// it. If no entry is greater, the new one is appended while the list holds fewer than 12
	/// entries; otherwise the slot is -1. For indexes [0, 2, 5], menuid 3 gets slot 2 and menuid 6
	/// gets slot 3.
	/// </summary>
	private void on_HxGameMenuAccept_vindex_Arrray(int menuid)
	{
		int index;
		Menu_Param menu_Param;
		index = 0;
		for (index = 0; index < Menu_list_V.length; index++)
		{
			menu_Param = Menu_list_V[index] as Menu_Param;
			if (menu_Param.index > menuid)
			{
				Game_Accept_param_my.Gmenu_insert = index;

				break;
			}
		}

		if (index == Menu_list_V.length)
		{
			if (index < 12)
			{
				Game_Accept_param_my.Gmenu_insert = index;
			}
			else
			{
				Game_Accept_param_my.Gmenu_insert = -1;
			}
		}
		else
		{
			if (index == 0)
			{
				Game_Accept_param_my.Gmenu_insert = 0;
			}
		}
	}

	/// <summary>
	/// Same sorted search over the horizontal list. Appending is allowed while it holds fewer than
	/// 5 entries.
	/// </summary>
	private void on_HxGameMenuAccept_hindex_Arrray(int menuid)
	{
		int index;
		Menu_Param menu_Param;
		index = 0;
		for (index = 0; index < Menu_list_H.length; index++)
		{
			menu_Param = Menu_list_H[index] as Menu_Param;
			if (menu_Param.index > menuid)
			{
				Game_Accept_param_my.Gmenu_insert = index;
				break;
			}
		}
		if (index == Menu_list_H.length)
		{
			if (index < 5)
			{
				Game_Accept_param_my.Gmenu_insert = index;
			}
			else
			{
				Game_Accept_param_my.Gmenu_insert = -1;
			}
		}
		else
		{
			if (index == 0)
			{
				Game_Accept_param_my.Gmenu_insert = 0;
			}
		}
	}

	/// <summary>
	/// Same sorted search over the up list, with a cap of 5 entries for appending.
	/// </summary>
	private void on_HxGameMenuAccept_upindex_Arrray(int menuid)
	{
		int index;
		Menu_Param menu_Param;
		index = 0;
		for (index = 0; index < Menu_list_UP.length; index++)
		{
			menu_Param = Menu_list_UP[index] as Menu_Param;
			if (menu_Param.index > menuid)
			{
				Game_Accept_param_my.Gmenu_insert = index;
				break;
			}
		}
		if (index == Menu_list_UP.length)
		{
			if (index < 5)
			{
				Game_Accept_param_my.Gmenu_insert = index;
			}
			else
			{
				Game_Accept_param_my.Gmenu_insert = -1;
			}
		}
		else
		{
			if (index == 0)
			{
				Game_Accept_param_my.Gmenu_insert = 0;
			}
		}
	}

	/// <summary>
	/// Same sorted search over the first lower list, with a cap of 7 entries for appending.
	/// </summary>
	private void on_HxGameMenuAccept_downindex_Arrray(int menuid)
	{
		int index;
		Menu_Param menu_Param;
		index = 0;
		for (index = 0; index < Menu_list_Down.length; index++)
		{
			menu_Param = Menu_list_Down[index] as Menu_Param;
			if (menu_Param.index > menuid)
			{
				Game_Accept_param_my.Gmenu_insert = index;
				break;
			}
		}
		if (index == Menu_list_Down.length)
		{
			if (index < 7)
			{
				Game_Accept_param_my.Gmenu_insert = index;
			}
			else
			{
				Game_Accept_param_my.Gmenu_insert = -1;
			}
		}
		else
		{
			if (index == 0)
			{
				Game_Accept_param_my.Gmenu_insert = 0;
			}
		}
	}

	/// <summary>
	/// Same sorted search over the second lower list, with a cap of 7 entries for appending.
	/// </summary>
	private void on_HxGameMenuAccept_downindex_Arrray2(int menuid)
	{
		int index;
		Menu_Param menu_Param;
		index = 0;
		for (index = 0; index < Menu_list_Down2.length; index++)
		{
			menu_Param = Menu_list_Down2[index] as Menu_Param;
			if (menu_Param.index > menuid)
			{
				Game_Accept_param_my.Gmenu_insert = index;
				break;
			}
		}
		if (index == Menu_list_Down2.length)
		{
			if (index < 7)
			{
				Game_Accept_param_my.Gmenu_insert = index;
			}
			else
			{
				Game_Accept_param_my.Gmenu_insert = -1;
			}
		}
		else
		{
			if (index == 0)
			{
				Game_Accept_param_my.Gmenu_insert = 0;
			}
		}
	}

	/// <summary>
	/// Maps a server menu id to a type and a slot id. Type 0 is vertical, 1 horizontal, 2 up, 3
	/// first lower row and 4 second lower row. Both values are reset to -1 first, so an unlisted id
	/// leaves no mapping. The slot id becomes Menu_Param.index and decides the sort order within
	/// its list.
	/// </summary>
	private void on_HxGameMenuAccept_type_id_insert(int menu_id)
	{
		Game_Accept_param_my.Gmenu_type = -1;
		Game_Accept_param_my.Gmenu_id = -1;
		int num = menu_id;
		switch (num)
		{
			case 14:
				Game_Accept_param_my.Gmenu_type = 0;
				Game_Accept_param_my.Gmenu_id = 0;
				break;
			case 12:
				Game_Accept_param_my.Gmenu_type = 0;
				Game_Accept_param_my.Gmenu_id = 1;
				break;
			case 11:
				Game_Accept_param_my.Gmenu_type = 0;
				Game_Accept_param_my.Gmenu_id = 2;
				break;
			case 9:
				Game_Accept_param_my.Gmenu_type = 0;
				Game_Accept_param_my.Gmenu_id = 3;
				break;
			case 8:
				Game_Accept_param_my.Gmenu_type = 0;
				Game_Accept_param_my.Gmenu_id = 4;
				break;
			case 7:
				Game_Accept_param_my.Gmenu_type = 0;
				Game_Accept_param_my.Gmenu_id = 5;
				break;
			case 6:
				Game_Accept_param_my.Gmenu_type = 0;
				Game_Accept_param_my.Gmenu_id = 6;
				break;
			case 5:
				Game_Accept_param_my.Gmenu_type = 0;
				Game_Accept_param_my.Gmenu_id = 7;
				break;
			case 4:
				Game_Accept_param_my.Gmenu_type = 0;
				Game_Accept_param_my.Gmenu_id = 8;
				break;
			case 3:
				Game_Accept_param_my.Gmenu_type = 0;
				Game_Accept_param_my.Gmenu_id = 9;
				break;
			case 2:
				Game_Accept_param_my.Gmenu_type = 0;
				Game_Accept_param_my.Gmenu_id = 10;
				break;
			// Server id 58 maps to vertical slot id 11, which on_HxGameMenuAccept_v_set returns
			// from without creating a button.
			case 58:
				Game_Accept_param_my.Gmenu_type = 0;
				Game_Accept_param_my.Gmenu_id = 11;
				break;
			case 10:
				Game_Accept_param_my.Gmenu_type = 0;
				Game_Accept_param_my.Gmenu_id = 12;
				break;
			case 32:
				Game_Accept_param_my.Gmenu_type = 1;
				Game_Accept_param_my.Gmenu_id = 1;
				break;
			case 56:
				Game_Accept_param_my.Gmenu_type = 1;
				Game_Accept_param_my.Gmenu_id = 0;
				break;
			case 34:
				Game_Accept_param_my.Gmenu_type = 1;
				Game_Accept_param_my.Gmenu_id = 2;
				break;
			case 39:
				Game_Accept_param_my.Gmenu_type = 1;
				Game_Accept_param_my.Gmenu_id = 3;
				break;
			case 70:
				Game_Accept_param_my.Gmenu_type = 1;
				Game_Accept_param_my.Gmenu_id = 4;
				break;
			case 23:
				Game_Accept_param_my.Gmenu_type = 2;
				Game_Accept_param_my.Gmenu_id = 1;
				break;
			case 19:
				Game_Accept_param_my.Gmenu_type = 2;
				Game_Accept_param_my.Gmenu_id = 0;
				break;
			case 40:
				Game_Accept_param_my.Gmenu_type = 2;
				Game_Accept_param_my.Gmenu_id = 2;
				break;
			case 44:
				Game_Accept_param_my.Gmenu_type = 2;
				Game_Accept_param_my.Gmenu_id = 3;
				break;
			case 69:
				Game_Accept_param_my.Gmenu_type = 2;
				Game_Accept_param_my.Gmenu_id = 4;
				break;
			case 22:
				Game_Accept_param_my.Gmenu_type = 3;
				Game_Accept_param_my.Gmenu_id = 6;
				break;
			case 29:
				Game_Accept_param_my.Gmenu_type = 3;
				Game_Accept_param_my.Gmenu_id = 5;
				break;
			case 17:
				Game_Accept_param_my.Gmenu_type = 3;
				Game_Accept_param_my.Gmenu_id = 2;
				break;
			case 53:
				Game_Accept_param_my.Gmenu_type = 3;
				Game_Accept_param_my.Gmenu_id = 4;
				break;
			case 52:
				Game_Accept_param_my.Gmenu_type = 3;
				Game_Accept_param_my.Gmenu_id = 3;
				break;
			case 64:
				Game_Accept_param_my.Gmenu_type = 3;
				Game_Accept_param_my.Gmenu_id = 0;
				break;
			case 67:
				Game_Accept_param_my.Gmenu_type = 3;
				Game_Accept_param_my.Gmenu_id = 1;
				break;
			case 55:
				Game_Accept_param_my.Gmenu_type = 4;
				Game_Accept_param_my.Gmenu_id = 0;
				break;
			case 57:
				Game_Accept_param_my.Gmenu_type = 4;
				Game_Accept_param_my.Gmenu_id = 1;
				break;
			case 71:
				Game_Accept_param_my.Gmenu_type = 4;
				Game_Accept_param_my.Gmenu_id = 3;
				break;
			case 73:
				Game_Accept_param_my.Gmenu_type = 4;
				Game_Accept_param_my.Gmenu_id = 4;
				break;
			case 72:
				Game_Accept_param_my.Gmenu_type = 4;
				Game_Accept_param_my.Gmenu_id = 2;
				break;
		}
	}

	/// <summary>
	/// Routes the re-layout to the checker of the given type. count is the first list position to
	/// move. flag true animates a slide; flag false snaps entries into place.
	/// </summary>
	public virtual void on_HxGameMenuAccept_Create_check(int type, int count, bool flag)
	{
		int num = type;
		if (num == 0)
		{
			on_HxGameMenuAccept_v_check(count, flag);
		}
		else
		{
			if (num == 1)
			{
				on_HxGameMenuAccept_h_check(count, flag);
			}
			else
			{
				if (num == 2)
				{
					on_HxGameMenuAccept_up_check(count, flag);
				}
				else
				{
					if (num == 3)
					{
						on_HxGameMenuAccept_down_check(count, flag);
					}
					else
					{
						if (num == 4)
						{
							on_HxGameMenuAccept_down_check2(count, flag);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// A slot of -1 means the list was full and no button is made. Types outside 0 to 4 are
	/// ignored.
	/// </summary>
	public virtual void on_HxGameMenuAccept_Create(int type, int insert, int id, int x, int y, int width, int height, float scalex, float scaley, bool IsGray)
	{
		if (insert != -1)
		{
			int num = type;
			if (num == 0)
			{
				on_HxGameMenuAccept_v_set(insert, id, x, y, width, height, scalex, scaley, IsGray);
			}
			else
			{
				if (num == 1)
				{
					on_HxGameMenuAccept_h_set(insert, id, x, y, width, height, scalex, scaley, IsGray);
				}
				else
				{
					if (num == 2)
					{
						on_HxGameMenuAccept_up_set(insert, id, x, y, width, height, scalex, scaley, IsGray);
					}
					else
					{
						if (num == 3)
						{
							on_HxGameMenuAccept_down_set(insert, id, x, y, width, height, scalex, scaley, IsGray);
						}
						else
						{
							if (num == 4)
							{
								on_HxGameMenuAccept_down_set2(insert, id, x, y, width, height, scalex, scaley, IsGray);
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Sets the sprite-sheet x and y on the button's The_2D_Tile_Sprite_MeshUV component and
	/// rebuilds its mesh UVs.
	/// </summary>
	public virtual void Game_set_UV_scale(Transform t_P, int x, int y, int width, int height, float scalex, float scaley)
	{
		The_2D_Tile_Sprite_MeshUV component;
		component = (The_2D_Tile_Sprite_MeshUV)t_P.GetComponent("The_2D_Tile_Sprite_MeshUV");
		component.SpriteX = x;
		component.SpriteY = y;
		component.set_mesh_uv();
	}

	/// <summary>
	/// Creates a vertical button at slot count, with x = anchor0.x - count*mene_v. For example, an
	/// anchor x of 8 and count 2 give 6.8. Slot id 11 returns before anything is created or
	/// inserted. The splice inserts at count and pushes later entries one position along; the
	/// following check call then moves them.
	/// </summary>
	public virtual void on_HxGameMenuAccept_v_set(int count, int menu_id, int x, int y, int width, int height, float scalex, float scaley, bool IsGray)
	{
		Menu_Menu_Frame_SH component = default;
		Menu_Param menu_Param;
		menu_Param = new Menu_Param();
		menu_Param.pos_now.x = Transform_start_point[0].position.x - count * mene_v;
		menu_Param.pos_now.y = Transform_start_point[0].position.y;
		menu_Param.pos_now.z = Transform_start_point[0].position.z;
		if (menu_id != 11)
		{
			switch (menu_id)
			{
				case 7:
				case 6:
				case 3:
				case 4:
					menu_Param.Trans_my = (Transform)UnityEngine.Object.Instantiate(Transform_Base_State_Time, menu_Param.pos_now, Quaternion.identity);
					break;
				default:
					menu_Param.Trans_my = (Transform)UnityEngine.Object.Instantiate(Transform_base, menu_Param.pos_now, Quaternion.identity);
					break;
			}
			menu_Param.Trans_my.parent = Transform_parent[0];
			if (IsGray)
			{
				menu_Param.Trans_my.GetComponent<Renderer>().material = Menu_material[1];
			}
			else
			{
				menu_Param.Trans_my.GetComponent<Renderer>().material = Menu_material[0];
			}
			Game_set_UV_scale(menu_Param.Trans_my, x, y, width, height, scalex, scaley);
			component = menu_Param.Trans_my.GetComponent<Menu_Menu_Frame_SH>();
		}
		else
		{
			return;
		}
		// The GameObject names set here are the keys GameObject.Find uses in the flash handler.
		// For example, WinId 6 looks for "Game_menu_v_FireFighting".
		switch (menu_id)
		{
			case 0:
				menu_Param.index = 0;
				menu_Param.Trans_my.name = "Game_menu_v_Tattoo";
				component.StringName = "Tattoo";
				break;
			case 1:
				menu_Param.index = 1;
				menu_Param.Trans_my.name = "Game_menu_v_Ranking";
				component.StringName = "Ranking";
				break;
			case 2:
				menu_Param.index = 2;
				menu_Param.Trans_my.name = "Game_menu_v_Tong";
				component.StringName = "Tong";
				break;
			case 3:
				menu_Param.index = 3;
				menu_Param.Trans_my.name = "Game_menu_v_HangUp";
				component.StringName = "HangUp";
				break;
			case 4:
				menu_Param.index = 4;
				menu_Param.Trans_my.name = "Game_menu_v_Strengthen";
				component.StringName = "Strengthen";
				break;
			case 5:
				menu_Param.index = 5;
				menu_Param.Trans_my.name = "Game_menu_v_Bag";
				component.StringName = "Bag";
				break;
			case 6:
				menu_Param.index = 6;
				menu_Param.Trans_my.name = "Game_menu_v_FireFighting";
				component.StringName = "FireFighting";
				break;
			case 7:
				menu_Param.index = 7;
				menu_Param.Trans_my.name = "Game_menu_v_BlackShop";
				component.StringName = "BlackShop";
				break;
			case 8:
				menu_Param.index = 8;
				menu_Param.Trans_my.name = "Game_menu_v_BattleArray";
				component.StringName = "BattleArray";
				break;
			case 9:
				menu_Param.index = 9;
				menu_Param.Trans_my.name = "Game_menu_v_GatherHero";
				component.StringName = "GatherHero";
				break;
			case 10:
				menu_Param.index = 10;
				menu_Param.Trans_my.name = "Game_menu_v_PeopleProperty";
				component.StringName = "PeopleProperty";
				break;
			case 12:
				menu_Param.index = 12;
				menu_Param.Trans_my.name = "Game_menu_v_Sweep";
				component.StringName = "Sweep";
				break;
		}
		Menu_list_V.splice(count, 0, new object[]
        {
            menu_Param
        });
	}

	/// <summary>
	/// Creates a horizontal button at slot count, with y = anchor1.y - count*mene_h. Slot id 4 uses
	/// the parent-icon prefab, is linked to the DownBtns2 holder with init value 1, and gets a null
	/// StringName.
	/// </summary>
	public virtual void on_HxGameMenuAccept_h_set(int count, int menu_id, int x, int y, int width, int height, float scalex, float scaley, bool IsGray)
	{
		Menu_Param menu_Param;
		menu_Param = new Menu_Param();
		menu_Param.pos_now.x = Transform_start_point[1].position.x;
		menu_Param.pos_now.y = Transform_start_point[1].position.y - count * mene_h;
		menu_Param.pos_now.z = Transform_start_point[1].position.z;
		if (menu_id == 4)
		{
			menu_Param.Trans_my = (Transform)UnityEngine.Object.Instantiate(Transform_Base_Parent_Icon, menu_Param.pos_now, Quaternion.identity);
		}
		else
		{
			menu_Param.Trans_my = (Transform)UnityEngine.Object.Instantiate(Transform_base, menu_Param.pos_now, Quaternion.identity);
		}
		menu_Param.Trans_my.parent = Transform_parent[1];
		if (IsGray)
		{
			menu_Param.Trans_my.GetComponent<Renderer>().material = Menu_material[1];
		}
		else
		{
			menu_Param.Trans_my.GetComponent<Renderer>().material = Menu_material[0];
		}
		Game_set_UV_scale(menu_Param.Trans_my, x, y, width, height, scalex, scaley);
		if (menu_id == 4)
		{
			menu_Param.Trans_my.SendMessage("set_animation_obj", Transform_parent[3].transform.Find("DownBtns2"));
			menu_Param.Trans_my.SendMessage("on_father_icon_init", 1);
		}
		Menu_Menu_Frame_SH component = (Menu_Menu_Frame_SH)menu_Param.Trans_my.GetComponent(typeof(Menu_Menu_Frame_SH));
		int num = menu_id;
		switch (num)
		{
			case 1:
				menu_Param.index = 1;
				menu_Param.Trans_my.name = "Game_menu_h_GemPanel";
				component.StringName = "GemPanel";
				break;
			case 0:
				menu_Param.index = 0;
				menu_Param.Trans_my.name = "Game_menu_h_Wing";
				component.StringName = "Wing";
				break;
			case 2:
				menu_Param.index = 2;
				menu_Param.Trans_my.name = "Game_menu_h_Zodia";
				component.StringName = "Zodia";
				break;
			case 3:
				menu_Param.index = 3;
				menu_Param.Trans_my.name = "Game_menu_h_Putdown";
				component.StringName = "Putdown";
				break;
			case 4:
				menu_Param.index = 4;
				menu_Param.Trans_my.name = "Game_menu_h_ExpandSystem";
				component.StringName = null;
				break;
		}
		Menu_list_H.splice(count, 0, new object[]
        {
            menu_Param
        });
	}

	/// <summary>
	/// Creates an up-row button at anchor2.z. The x branch here depends on menu_id. For slot ids 0
	/// to 4, x = anchor2.x - count*mene_v. Slot id 4 uses the parent-icon prefab and is linked to
	/// the DownBtns holder with init value 0. Slot id 3 uses the state-time prefab and is the
	/// "OnLinePackage" button that flash WinId 44 targets.
	/// </summary>
	public virtual void on_HxGameMenuAccept_up_set(int count, int menu_id, int x, int y, int width, int height, float scalex, float scaley, bool IsGray)
	{
		Menu_Param menu_Param;
		menu_Param = new Menu_Param();
		if (menu_id >= 6)
		{
			menu_Param.pos_now.x = Transform_start_point[2].position.x - 3 * mene_v - (count - 3) * mene_vs;
			menu_Param.pos_now.y = Transform_start_point[2].position.y;
		}
		else
		{
			menu_Param.pos_now.x = Transform_start_point[2].position.x - count * mene_v;
			menu_Param.pos_now.y = Transform_start_point[2].position.y;
		}
		menu_Param.pos_now.z = Transform_start_point[2].position.z;
		if (menu_id == 4)
		{
			menu_Param.Trans_my = (Transform)UnityEngine.Object.Instantiate(Transform_Base_Parent_Icon, menu_Param.pos_now, Quaternion.identity);
		}
		else
		{
			if (menu_id == 3)
			{
				menu_Param.Trans_my = (Transform)UnityEngine.Object.Instantiate(Transform_Base_State_Time, menu_Param.pos_now, Quaternion.identity);
			}
			else
			{
				menu_Param.Trans_my = (Transform)UnityEngine.Object.Instantiate(Transform_base, menu_Param.pos_now, Quaternion.identity);
			}
		}
		menu_Param.Trans_my.parent = Transform_parent[2];
		if (IsGray)
		{
			menu_Param.Trans_my.GetComponent<Renderer>().material = Menu_material[1];
		}
		else
		{
			menu_Param.Trans_my.GetComponent<Renderer>().material = Menu_material[0];
		}
		Game_set_UV_scale(menu_Param.Trans_my, x, y, width, height, scalex, scaley);
		if (menu_id == 4)
		{
			menu_Param.Trans_my.SendMessage("set_animation_obj", Transform_parent[3].transform.Find("DownBtns"));
			menu_Param.Trans_my.SendMessage("on_father_icon_init", 0);
		}
		Menu_Menu_Frame_SH component = (Menu_Menu_Frame_SH)menu_Param.Trans_my.GetComponent(typeof(Menu_Menu_Frame_SH));
		int num = menu_id;
		switch (num)
		{
			case 1:
				menu_Param.index = 1;
				menu_Param.Trans_my.name = "Game_menu_up_MoneyTree";
				component.StringName = "MoneyTree";
				break;
			case 0:
				menu_Param.index = 0;
				menu_Param.Trans_my.name = "Game_menu_up_Market";
				component.StringName = "Market";
				break;
			case 2:
				menu_Param.index = 2;
				menu_Param.Trans_my.name = "Game_menu_up_Grouppurchase";
				component.StringName = "Grouppurchase";
				break;
			case 3:
				menu_Param.index = 3;
				menu_Param.Trans_my.name = "Game_menu_up_OnLinePackage";
				component.StringName = "OnLinePackage";
				break;
			case 4:
				menu_Param.index = 4;
				menu_Param.Trans_my.name = "Game_menu_up_ExcitingActivities";
				component.StringName = null;
				break;
		}
		Menu_list_UP.splice(count, 0, new object[]
        {
            menu_Param
        });
	}

	/// <summary>
	/// Creates a first-lower-row button at x = anchor3.x - count*mene_vs and parents it under
	/// DownBtns.
	/// </summary>
	public virtual void on_HxGameMenuAccept_down_set(int count, int menu_id, int x, int y, int width, int height, float scalex, float scaley, bool IsGray)
	{
		Menu_Param menu_Param;
		Menu_Menu_Frame_SH component;
		int num;
		float single;
		UnityEngine.Vector3 localPosition;
		float single2;
		menu_Param = new Menu_Param();
		menu_Param.pos_now.x = Transform_start_point[3].position.x - count * mene_vs;
		menu_Param.pos_now.y = Transform_start_point[3].position.y;
		menu_Param.pos_now.z = Transform_start_point[3].position.z;
		menu_Param.Trans_my = (Transform)UnityEngine.Object.Instantiate(Transform_base, menu_Param.pos_now, Quaternion.identity);
		menu_Param.Trans_my.parent = Transform_parent[3].transform.Find("DownBtns");
		// The z value is applied after parenting, so -0.15 is a local offset from DownBtns instead
		// of a world value.
		single = -0.15f;
		localPosition = menu_Param.Trans_my.transform.localPosition;
		float single3;
		localPosition.z = single3 = single2 = single;
		UnityEngine.Vector3 vector;
		menu_Param.Trans_my.transform.localPosition = vector = localPosition;
		if (IsGray)
		{
			menu_Param.Trans_my.GetComponent<Renderer>().material = Menu_material[1];
		}
		else
		{
			menu_Param.Trans_my.GetComponent<Renderer>().material = Menu_material[0];
		}
		Game_set_UV_scale(menu_Param.Trans_my, x, y, width, height, scalex, scaley);
		component = (Menu_Menu_Frame_SH)menu_Param.Trans_my.GetComponent("Menu_Menu_Frame_SH");
		num = menu_id;
		switch (num)
		{
			case 6:
				menu_Param.index = 6;
				menu_Param.Trans_my.name = "Game_menu_down_Daily";
				component.StringName = "Daily";
				break;
			case 5:
				menu_Param.index = 5;
				menu_Param.Trans_my.name = "Game_menu_down_Activity";
				component.StringName = "Activity";
				break;
			case 2:
				menu_Param.index = 2;
				menu_Param.Trans_my.name = "Game_menu_down_ServicePacks";
				component.StringName = "ServicePacks";
				break;
			case 4:
				menu_Param.index = 4;
				menu_Param.Trans_my.name = "Game_menu_down_DiscountStores";
				component.StringName = "DiscountStores";
				break;
			case 3:
				menu_Param.index = 3;
				menu_Param.Trans_my.name = "Game_menu_down_LimitActivity";
				component.StringName = "LimitActivity";
				break;
			case 0:
				menu_Param.index = 0;
				menu_Param.Trans_my.name = "Game_menu_down_TurnTable";
				component.StringName = "TurnTable";
				break;
			case 1:
				menu_Param.index = 1;
				menu_Param.Trans_my.name = "Game_menu_down_CrossWar";
				component.StringName = "CrossWar";
				break;
		}
		Menu_list_Down.splice(count, 0, new object[]
        {
            menu_Param
        });
	}

	/// <summary>
	/// Creates a second-lower-row button at x = anchor4.x - count*mene_vs under DownBtns2, with
	/// local z set to -0.15 and a Menu_Down2_Reset_Height component added.
	/// </summary>
	public virtual void on_HxGameMenuAccept_down_set2(int count, int menu_id, int x, int y, int width, int height, float scalex, float scaley, bool IsGray)
	{
		Menu_Param menu_Param;
		Menu_Menu_Frame_SH component;
		int num;
		float single;
		UnityEngine.Vector3 localPosition;
		float single2;
		menu_Param = new Menu_Param();
		menu_Param.pos_now.x = Transform_start_point[4].position.x - count * mene_vs;
		menu_Param.pos_now.y = Transform_start_point[4].position.y;
		menu_Param.pos_now.z = Transform_start_point[4].position.z;
		menu_Param.Trans_my = (Transform)UnityEngine.Object.Instantiate(Transform_base, menu_Param.pos_now, Quaternion.identity);
		menu_Param.Trans_my.parent = Transform_parent[3].transform.Find("DownBtns2");
		single = -0.15f;
		localPosition = menu_Param.Trans_my.transform.localPosition;
		float single3;
		localPosition.z = single3 = single2 = single;
		UnityEngine.Vector3 vector;
		menu_Param.Trans_my.transform.localPosition = vector = localPosition;
		menu_Param.Trans_my.gameObject.AddComponent("Menu_Down2_Reset_Height");
		if (IsGray)
		{
			menu_Param.Trans_my.GetComponent<Renderer>().material = Menu_material[1];
		}
		else
		{
			menu_Param.Trans_my.GetComponent<Renderer>().material = Menu_material[0];
		}
		Game_set_UV_scale(menu_Param.Trans_my, x, y, width, height, scalex, scaley);
		component = (Menu_Menu_Frame_SH)menu_Param.Trans_my.GetComponent("Menu_Menu_Frame_SH");
		num = menu_id;
		switch (num)
		{
			case 0:
				menu_Param.index = 0;
				menu_Param.Trans_my.name = "Game_menu_down2_SoulChange";
				component.StringName = "SoulChange";
				break;
			case 1:
				menu_Param.index = 1;
				menu_Param.Trans_my.name = "Game_menu_down2_Maze";
				component.StringName = "Maze";
				break;
			case 2:
				menu_Param.index = 2;
				menu_Param.Trans_my.name = "Game_menu_down2_PointHero";
				component.StringName = "PointHero";
				break;
			case 3:
				menu_Param.index = 3;
				menu_Param.Trans_my.name = "Game_menu_down2_Artifact";
				component.StringName = "Artifact";
				break;
			case 4:
				menu_Param.index = 4;
				menu_Param.Trans_my.name = "Game_menu_down2_Ghostlands";
				component.StringName = "Ghostlands";
				break;
		}
		Menu_list_Down2.splice(count, 0, new object[]
        {
            menu_Param
        });
		// A count of 1 after the splice means the list was empty before this insert. In that case
		// "menu_down_line2_hide" is posted with null data.
		if (Menu_list_Down2.Count == 1)
		{
			NotificationCenter.DefaultCenter().PostNotification(this, "menu_down_line2_hide", null);
		}
	}

	/// <summary>
	/// Repositions vertical entries from count to the end of the list. With flag false, each entry
	/// snaps to slot i. With flag true, each entry first snaps to slot i-1 and then tweens to slot
	/// i over 0.3 s, which shows a one-step slide. With an anchor x of 8, entry 3 slides from 6.8
	/// to 6.2.
	/// </summary>
	public virtual void on_HxGameMenuAccept_v_check(int count, bool flag)
	{
		for (int i = count; i < Menu_list_V.length; i++)
		{
			var menu_Param = Menu_list_V[i] as Menu_Param;
			if (flag)
			{
				menu_Param.pos_now.x = Transform_start_point[0].position.x - (i - 1) * mene_v;
				menu_Param.pos_now.y = Transform_start_point[0].position.y;
				menu_Param.pos_now.z = Transform_start_point[0].position.z;
				menu_Param.Trans_my.position = menu_Param.pos_now;
				menu_Param.pos_aim.x = Transform_start_point[0].position.x - i * mene_v;
				menu_Param.pos_aim.y = Transform_start_point[0].position.y;
				menu_Param.pos_aim.z = Transform_start_point[0].position.z;
				TweenPositionObject tweenPositionObject = new TweenPositionObject();
				tweenPositionObject.tweenValue = menu_Param.pos_aim;
				tweenPositionObject.totalTime = 0.3f;
				UnityTween component = (UnityTween)menu_Param.Trans_my.GetComponent("UnityTween");
				component.TweenPosition(tweenPositionObject);
			}
			else
			{
				menu_Param.pos_now.x = Transform_start_point[0].position.x - i * mene_v;
				menu_Param.pos_now.y = Transform_start_point[0].position.y;
				menu_Param.pos_now.z = Transform_start_point[0].position.z;
				menu_Param.Trans_my.position = menu_Param.pos_now;
			}
		}
	}

	/// <summary>
	/// Repositions horizontal entries from count onward. When animated and DiamondUnlocked is
	/// false, entries with index 1 or higher aim one step higher, at slot i-1. This matches
	/// index_pos, which raises type 1 slots when DiamondUnlocked is true.
	/// </summary>
	public virtual void on_HxGameMenuAccept_h_check(int count, bool flag)
	{
		int i = count;
		Menu_Param menu_Param;
		TweenPositionObject tweenPositionObject;
		UnityTween component;
		float single;
		UnityEngine.Vector3 position;
		float single3;
		UnityEngine.Vector3 position3;
		float single4;
		UnityEngine.Vector3 position4;
		for (; i < Menu_list_H.length; i++)
		{
			menu_Param = Menu_list_H[i] as Menu_Param;
			if (flag)
			{
				menu_Param.pos_now.x = Transform_start_point[1].position.x;
				menu_Param.pos_now.y = Transform_start_point[1].position.y - (i - 1) * mene_h;
				menu_Param.pos_now.z = Transform_start_point[1].position.z;
				menu_Param.Trans_my.position = menu_Param.pos_now;
				menu_Param.pos_aim.x = Transform_start_point[1].position.x;
				if (DiamondUnlocked)
				{
					menu_Param.pos_aim.y = Transform_start_point[1].position.y - i * mene_h;
				}
				else
				{
					if (menu_Param.index < 1)
					{
						menu_Param.pos_aim.y = Transform_start_point[1].position.y - i * mene_h;
					}
					else
					{
						menu_Param.pos_aim.y = Transform_start_point[1].position.y - (i - 1) * mene_h;
					}
				}
				menu_Param.pos_aim.z = Transform_start_point[1].position.z;
				tweenPositionObject = new TweenPositionObject();
				tweenPositionObject.tweenValue = menu_Param.pos_aim;
				tweenPositionObject.totalTime = 0.3f;
				component = (UnityTween)menu_Param.Trans_my.GetComponent("UnityTween");
				component.TweenPosition(tweenPositionObject);
				// The entry with index 4 carries anchor 4, and therefore the second lower row, to
				// its target y. It also posts "expand_system_line_height_change" with that y.
				if (menu_Param.index == 4)
				{
					single = menu_Param.pos_aim.y;
					position = Transform_start_point[4].transform.position;
					float single6;
					position.y = single6 = single;
					UnityEngine.Vector3 vector;
					Transform_start_point[4].transform.position = vector = position;
					NotificationCenter.DefaultCenter().PostNotification(this, "expand_system_line_height_change", menu_Param.pos_aim.y);
				}
			}
			else
			{
				menu_Param.pos_now.x = Transform_start_point[1].position.x;
				menu_Param.pos_now.y = Transform_start_point[1].position.y - i * mene_h;
				menu_Param.pos_now.z = Transform_start_point[1].position.z;
				menu_Param.Trans_my.position = menu_Param.pos_now;
				// In a non-animated pass, anchor 4's y follows the entry with the highest index
				// seen so far, tracked in HxGameMenuAccept_h_now_index.
				if (menu_Param.index > HxGameMenuAccept_h_now_index)
				{
					HxGameMenuAccept_h_now_index = menu_Param.index;
					single3 = menu_Param.pos_now.y;
					position3 = Transform_start_point[4].transform.position;
					float single7;
					position3.y = single7 = single3;
					UnityEngine.Vector3 vector3;
					Transform_start_point[4].transform.position = vector3 = position3;
				}
			}
			// VIPTableShowPos and anchor 4 are updated in both modes from pos_now. In an animated
			// pass, pos_now is the start of the tween.
			if (menu_Param.index == 3)
			{
				VIPTableShowPos = menu_Param.pos_now;
				VIPTableShowPos.x = VIPTableShowPos.x - mene_v;
			}
			if (menu_Param.index == 4)
			{
				single3 = menu_Param.pos_now.y;
				position3 = Transform_start_point[4].transform.position;
				float single7;
				position3.y = single7 = single3;
				UnityEngine.Vector3 vector3;
				Transform_start_point[4].transform.position = vector3 = position3;
			}
		}
		// After a non-animated pass, when DiamondUnlocked is false and no entry with index 4 has
		// been seen, anchor 4 drops one more mene_h. Each such call lowers it again.
		if (!flag && !DiamondUnlocked && HxGameMenuAccept_h_now_index < 4)
		{
			single4 = Transform_start_point[4].transform.position.y - mene_h;
			position4 = Transform_start_point[4].transform.position;
			float single8;
			position4.y = single8 = single4;
			UnityEngine.Vector3 vector4;
			Transform_start_point[4].transform.position = vector4 = position4;
		}
	}

	/// <summary>
	/// Repositions up-row entries from count onward. Slots 0 to 2 are spaced by mene_v, and later
	/// slots continue from three mene_v steps using mene_vs. In an animated pass, each entry snaps
	/// one step to the right of its target and tweens over 0.3 s.
	/// </summary>
	public virtual void on_HxGameMenuAccept_up_check(int count, bool flag)
	{
		for (int i = count; i < Menu_list_UP.length; i++)
		{
			var menu_Param = Menu_list_UP[i] as Menu_Param;
			if (flag)
			{
				if (i >= 3)
				{
					menu_Param.pos_now.x = Transform_start_point[2].position.x - 3 * mene_v - (i - 3 - 1) * mene_vs;
					menu_Param.pos_now.y = Transform_start_point[2].position.y;
				}
				else
				{
					menu_Param.pos_now.x = Transform_start_point[2].position.x - (i - 1) * mene_v;
					menu_Param.pos_now.y = Transform_start_point[2].position.y;
				}
				menu_Param.pos_now.z = Transform_start_point[2].position.z;
				menu_Param.Trans_my.position = menu_Param.pos_now;
				if (i >= 3)
				{
					menu_Param.pos_aim.x = Transform_start_point[2].position.x - 3 * mene_v - (i - 3) * mene_vs;
					menu_Param.pos_aim.y = Transform_start_point[2].position.y;
				}
				else
				{
					menu_Param.pos_aim.x = Transform_start_point[2].position.x - i * mene_v;
					menu_Param.pos_aim.y = Transform_start_point[2].position.y;
				}
				menu_Param.pos_aim.z = Transform_start_point[2].position.z;
				TweenPositionObject tweenPositionObject = new TweenPositionObject();
				tweenPositionObject.tweenValue = menu_Param.pos_aim;
				tweenPositionObject.totalTime = 0.3f;
				UnityTween component = (UnityTween)menu_Param.Trans_my.GetComponent("UnityTween");
				component.TweenPosition(tweenPositionObject);
			}
			else
			{
				menu_Param.pos_now.x = Transform_start_point[2].position.x - i * mene_v;
				if (i >= 3)
				{
					menu_Param.pos_now.x = Transform_start_point[2].position.x - 3 * mene_v - (i - 3) * mene_vs;
					menu_Param.pos_now.y = Transform_start_point[2].position.y;
				}
				else
				{
					menu_Param.pos_now.x = Transform_start_point[2].position.x - i * mene_v;
					menu_Param.pos_now.y = Transform_start_point[2].position.y;
				}
				menu_Param.pos_now.z = Transform_start_point[2].position.z;
				menu_Param.Trans_my.position = menu_Param.pos_now;
			}
			// This is overwritten on every iteration, so after the loop it is the last processed
			// entry's pos_now minus mene_v. For example, a last entry at x 6.0 gives 5.4. With
			// count at or past the end of the list, it keeps its old value.
			RechargePackageShowPos = menu_Param.pos_now;
			RechargePackageShowPos.x = RechargePackageShowPos.x - mene_v;
		}
	}

	/// <summary>
	/// Same snap or slide as the vertical checker, but on anchor 3 with mene_vs spacing and z set
	/// 0.15 below the anchor.
	/// </summary>
	public virtual void on_HxGameMenuAccept_down_check(int count, bool flag)
	{
		for (int i = count; i < Menu_list_Down.length; i++)
		{
			var menu_Param = Menu_list_Down[i] as Menu_Param;
			if (flag)
			{
				menu_Param.pos_now.x = Transform_start_point[3].position.x - (i - 1) * mene_vs;
				menu_Param.pos_now.y = Transform_start_point[3].position.y;
				menu_Param.pos_now.z = Transform_start_point[3].position.z - 0.15f;
				menu_Param.Trans_my.position = menu_Param.pos_now;
				menu_Param.pos_aim.x = Transform_start_point[3].position.x - i * mene_vs;
				menu_Param.pos_aim.y = Transform_start_point[3].position.y;
				menu_Param.pos_aim.z = Transform_start_point[3].position.z - 0.15f;
				TweenPositionObject tweenPositionObject = new TweenPositionObject();
				tweenPositionObject.tweenValue = menu_Param.pos_aim;
				tweenPositionObject.totalTime = 0.3f;
				UnityTween component = (UnityTween)menu_Param.Trans_my.GetComponent("UnityTween");
				component.TweenPosition(tweenPositionObject);
			}
			else
			{
				menu_Param.pos_now.x = Transform_start_point[3].position.x - i * mene_vs;
				menu_Param.pos_now.y = Transform_start_point[3].position.y;
				menu_Param.pos_now.z = Transform_start_point[3].position.z - 0.15f;
				menu_Param.Trans_my.position = menu_Param.pos_now;
			}
		}
	}

	/// <summary>
	/// Same as the first lower-row checker, but on anchor 4, whose y is driven by the horizontal
	/// column.
	/// </summary>
	public virtual void on_HxGameMenuAccept_down_check2(int count, bool flag)
	{
		for (int i = count; i < Menu_list_Down2.length; i++)
		{
			var menu_Param = Menu_list_Down2[i] as Menu_Param;
			if (flag)
			{
				menu_Param.pos_now.x = Transform_start_point[4].position.x - (i - 1) * mene_vs;
				menu_Param.pos_now.y = Transform_start_point[4].position.y;
				menu_Param.pos_now.z = Transform_start_point[4].position.z - 0.15f;
				menu_Param.Trans_my.position = menu_Param.pos_now;
				menu_Param.pos_aim.x = Transform_start_point[4].position.x - i * mene_vs;
				menu_Param.pos_aim.y = Transform_start_point[4].position.y;
				menu_Param.pos_aim.z = Transform_start_point[4].position.z - 0.15f;
				TweenPositionObject tweenPositionObject = new TweenPositionObject();
				tweenPositionObject.tweenValue = menu_Param.pos_aim;
				tweenPositionObject.totalTime = 0.3f;
				UnityTween component = (UnityTween)menu_Param.Trans_my.GetComponent("UnityTween");
				component.TweenPosition(tweenPositionObject);
			}
			else
			{
				menu_Param.pos_now.x = Transform_start_point[4].position.x - i * mene_vs;
				menu_Param.pos_now.y = Transform_start_point[4].position.y;
				menu_Param.pos_now.z = Transform_start_point[4].position.z - 0.15f;
				menu_Param.Trans_my.position = menu_Param.pos_now;
			}
		}
	}

	/// <summary>
	/// Destroys each listed button's GameObject immediately, then empties the five lists. It does
	/// not touch the VIP and diamond tables, the recharge-package button, the drug icons, anchor 4,
	/// HxGameMenuAccept_h_now_index or DiamondUnlocked.
	/// </summary>
	public virtual void Delect_ALL_Array()
	{
		int index;
		Menu_Param menu_Param;
		menu_Param = new Menu_Param();
		for (index = 0; index < Menu_list_V.length; index++)
		{
			menu_Param = Menu_list_V[index] as Menu_Param;
			UnityEngine.Object.DestroyImmediate(menu_Param.Trans_my.gameObject);
		}
		for (index = 0; index < Menu_list_H.length; index++)
		{
			menu_Param = Menu_list_H[index] as Menu_Param;
			UnityEngine.Object.DestroyImmediate(menu_Param.Trans_my.gameObject);
		}
		for (index = 0; index < Menu_list_UP.length; index++)
		{
			menu_Param = Menu_list_UP[index] as Menu_Param;
			UnityEngine.Object.DestroyImmediate(menu_Param.Trans_my.gameObject);
		}
		for (index = 0; index < Menu_list_Down.length; index++)
		{
			menu_Param = Menu_list_Down[index] as Menu_Param;
			UnityEngine.Object.DestroyImmediate(menu_Param.Trans_my.gameObject);
		}
		for (index = 0; index < Menu_list_Down2.length; index++)
		{
			menu_Param = Menu_list_Down2[index] as Menu_Param;
			UnityEngine.Object.DestroyImmediate(menu_Param.Trans_my.gameObject);
		}
		Menu_list_V.Clear();
		Menu_list_H.Clear();
		Menu_list_UP.Clear();
		Menu_list_Down.Clear();
		Menu_list_Down2.Clear();
	}

	/// <summary>
	/// Puts one button back on the normal material. An insert of -1 is ignored. Type 1 looks up the
	/// button by Menu_Param.index equal to menu_id; the other types use insert directly as a list
	/// position, which must be inside the list.
	/// </summary>
	public virtual void on_HxGameMenuAccept_Material(int type, int insert, int menu_id)
	{
		if (insert != -1)
		{
			switch (type)
			{
				case 0:
					on_HxGameMenuAccept_v_Material(insert);
					break;
				case 1:
					on_HxGameMenuAccept_h_Material(insert, menu_id);
					break;
				case 2:
					on_HxGameMenuAccept_up_Material(insert);
					break;
				case 3:
					on_HxGameMenuAccept_down_Material(insert);
					break;
				case 4:
					on_HxGameMenuAccept_down_Material2(insert);
					break;
			}
		}
	}

	public virtual void on_HxGameMenuAccept_v_Material(int insert)
	{
		var menu_Param = Menu_list_V[insert] as Menu_Param;
		menu_Param.Trans_my.GetComponent<Renderer>().material = Menu_material[0];
	}

	/// <summary>
	/// Stops at the first entry with a matching index. If no entry matches, nothing changes.
	/// </summary>
	public virtual void on_HxGameMenuAccept_h_Material(int insert, int menu_id)
	{
		int index;
		Menu_Param menu_Param;
		for (index = 0; index < Menu_list_H.length; index++)
		{
			menu_Param = Menu_list_H[index] as Menu_Param;
			if (menu_Param.index == menu_id)
			{
				menu_Param.Trans_my.GetComponent<Renderer>().material = Menu_material[0];
				break;
			}
		}
	}

	public virtual void on_HxGameMenuAccept_up_Material(int insert)
	{
		var menu_Param = Menu_list_UP[insert] as Menu_Param;
		menu_Param.Trans_my.GetComponent<Renderer>().material = Menu_material[0];
	}

	public virtual void on_HxGameMenuAccept_down_Material(int insert)
	{
		var menu_Param = Menu_list_Down[insert] as Menu_Param;
		menu_Param.Trans_my.GetComponent<Renderer>().material = Menu_material[0];
	}

	public virtual void on_HxGameMenuAccept_down_Material2(int insert)
	{
		var menu_Param = Menu_list_Down2[insert] as Menu_Param;
		menu_Param.Trans_my.GetComponent<Renderer>().material = Menu_material[0];
	}

	public virtual void Main()
	{
	}
	
}
