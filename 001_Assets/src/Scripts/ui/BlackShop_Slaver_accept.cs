/*
 * Drives a capture-and-servant panel by reacting to notifications. Awake registers for seven
 * notification names, and each handler reads fields from the event's dynamic payload with
 * Reflect.field, then rebuilds or repositions child objects. The Init handler rebuilds the
 * owned-servant entries and stores their source array in MyServantInfo. The two lookup helpers
 * search that array, so the confirm dialog, deal-with and button-hide handlers rely on Init having
 * run. The list and log handlers instantiate prefab rows into scrollable areas and track them in
 * ArrayLists so the next rebuild can destroy them first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using UnityEngine;
using Boo.Lang.Runtime;
using haxe.lang;

/// <summary>
/// MonoBehaviour that owns the panel's prefabs, layout spacing, drag areas and the currently
/// displayed rows.
/// </summary>
[System.Serializable]
public class BlackShop_Slaver_accept : MonoBehaviour
{
	/// <summary>
	/// Vertical spacing between log rows. Row i is placed at startY + TipsItem_padding * i, and the
	/// log drag extent is TipsItem_padding * rowCount; with the default 1.15 and 4 rows, that
	/// extent is 4.6.
	/// </summary>
	public float TipsItem_padding = 1.15f;

	/// <summary>
	/// Object carrying the Slip_Scroll_Bar that Set_Slip_Scroll_Bar initialises for the player
	/// list.
	/// </summary>
	public Transform Page_Drag_Bar;

	/// <summary>
	/// Carries the Slip used for the log list; Set_Drag_nums selects it with index 0.
	/// </summary>
	public Transform BlackShop_Slaver_Bottom_Drag_Back_T;

	/// <summary>
	/// Carries the Slip used for the player list; Set_Drag_nums selects it with index 1.
	/// </summary>
	public Transform SlaverItem_Drag_back_T;

	public Transform BlackShop_transform;

	/// <summary>
	/// Log rows created by on_HxGripServant_refreshLog, destroyed and cleared by destroyLogTipsList
	/// before each rebuild.
	/// </summary>
	private ArrayList LogTipsObjArr = new ArrayList();

	/// <summary>
	/// Player-list rows created by on_HxGripServant_ServantList, destroyed and cleared by
	/// destroySlaversList.
	/// </summary>
	private ArrayList SlaversObjArr = new ArrayList();

	/// <summary>
	/// Owned-servant entries created by on_HxGripServant_Init, destroyed and cleared by
	/// destroyMySlaversList.
	/// </summary>
	private ArrayList MyServantsObjArr = new ArrayList();

	public Transform MySlaver_btn_item;

	/// <summary>
	/// Prefab for each owned-servant entry; clones are parented to this object and named by their
	/// index in MyServantInfo.
	/// </summary>
	public Transform MyServantInforItem;

	/// <summary>
	/// Prefab for one log row; its clones go under BlackShop_Slaver_Bottom_content.
	/// </summary>
	public Transform LogTipsItem;

	/// <summary>
	/// Its local x and y are the origin for the first log row.
	/// </summary>
	public Transform LogTipsItem_StartPoint;

	/// <summary>
	/// Prefab for one player-list row; its clones go under itemList/content of the list page.
	/// </summary>
	public Transform SlaverItem;

	/// <summary>
	/// Horizontal spacing between player-list rows. Row i sits at x = 1.41 * i, and with 5 rows the
	/// content length is 7.05, used both as the drag extent and as the scroll bar's first argument.
	/// </summary>
	public float SlaverItem_padding = 1.41f;

	public Transform SlaverItem_StartPoint;

	/// <summary>
	/// Paired with SlaverItem_End: the absolute difference of their world x positions is given to
	/// the scroll bar as the visible width.
	/// </summary>
	public Transform SlaverItem_Start;

	public Transform SlaverItem_End;

	/// <summary>
	/// Array of owned-servant records taken from the Init payload's MyServant field. It is assigned
	/// only in the KING/CIVY branch, and getMySlaverById and getMySlaverIndexById search it by
	/// playerId.
	/// </summary>
	private object MyServantInfo;

	/// <summary>
	/// Value of the Init payload's Count field. The Press dialog uses it to compute the diamond
	/// cost 50 + count * 25, so count 2 gives 100.
	/// </summary>
	private int count;

	public virtual void Start()
	{
	}

	/// <summary>
	/// Each registered name matches a public handler method of this class, so the notification
	/// center delivers each name to the method with that name.
	/// </summary>
	public virtual void Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGripServant_Init");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGripServant_refreshLog");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGripServant_ServantList");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGripServant_dealWithSlavers");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxBlackShopDealwithSlaversShow");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGripServant_BtnHide");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxBlackShopSlaversListHide");
	}

	/// <summary>
	/// Fills the confirm dialog for an action on an owned servant. BtnType selects the wording:
	/// Release shows the servant's name and geste value, and Press shows the name and a cost. The
	/// dialog is then slid into view, and its confirm button is given the action name and id, so
	/// the confirm step knows what to do.
	/// </summary>
	public virtual void on_HxBlackShopDealwithSlaversShow(Notification e)
	{
		// Raises the active click layer while the dialog is open; on_HxBlackShopSlaversListHide
		// sets it back to 1.
		ClickLayer.NowClickLayer = 2;
		object name = Reflect.field(e.data, "BtnType");
		int id = RuntimeServices.UnboxInt32(Reflect.field(e.data, "SlaverId"));
		Transform transform = base.transform.FindChild("BlackShop_Slaver_dealwith");
		BlackShop_Slaver_btn_down component = (BlackShop_Slaver_btn_down)transform.Find("BBlackShop_Slaver_dealwith_sure").GetComponent("BlackShop_Slaver_btn_down");
		ColorTextMain component2 = (ColorTextMain)transform.Find("BlackShop_Slaver_dealwith_contents_text").GetComponent("ColorTextMain");
		string value = null;
		string value2 = null;
		int num3 = default(int);
		// Returns null when the id is not in MyServantInfo. In that case the text is left
		// unchanged, but the dialog is still shown and its button still receives the id.
		object mySlaverById = getMySlaverById(id);
		if (!RuntimeServices.EqualityOperator(mySlaverById, null))
		{
			object obj = name;
			if (RuntimeServices.EqualityOperator(obj, "Release"))
			{
				value = (string)Reflect.field(mySlaverById, "name");
				value2 = Std.@string(Reflect.field(mySlaverById, "geste"));
				// The same string is assigned to Text and then passed to change_text.
				component2.Text = "<s:0.05><c:ffffff>你实在太仁慈了，确定要将<c:00ff00>[" + value + "]<c:ffffff>释放吗？<n>当前可获得" + value2 + "声望。";
				component2.change_text("<s:0.05><c:ffffff>你实在太仁慈了，确定要将<c:00ff00>[" + value + "]<c:ffffff>释放吗？<n>当前可获得" + value2 + "声望。");
			}
			else if (RuntimeServices.EqualityOperator(obj, "Press"))
			{
				value = (string)Reflect.field(mySlaverById, "name");
				// Cost grows by 25 for each unit of count, starting at 50: count 0 gives 50 and
				// count 3 gives 125.
				num3 = 50 + count * 25;
				component2.Text = "<s:0.05><c:ffffff>抽干俘虏<c:00ff00>[" + value + "]<c:ffffff>立刻获得大量声望，你确定抽干他？抽干他需要花费" + num3 + "钻石。<n>压榨俘虏后<c:00ff00>[" + value + "]<c:ffffff>会被自动释放。";
				component2.change_text("<s:0.05><c:ffffff>抽干俘虏<c:00ff00>[" + value + "]<c:ffffff>立刻获得大量声望，你确定抽干他？抽干他需要花费" + num3 + "钻石。<n>压榨俘虏后<c:00ff00>[" + value + "]<c:ffffff>会被自动释放。");
			}
		}
		// Setting local x to 0 moves the dialog into its visible position; nothing here toggles
		// active state.
		Vector3 localPosition = transform.localPosition;
		localPosition.x = 0f;
		transform.localPosition = localPosition;
		BlackShop_Slaver_btn_down blackShop_Slaver_btn_down = component;
		object obj2 = name;
		// BtnType is cast directly to string, so a non-string value would make this cast throw.
		blackShop_Slaver_btn_down.ThingsName = (string)obj2;
		component.SlaverId = id;
	}

	/// <summary>
	/// Only a HideList event acts: it drops the click layer to 1 and moves the list page to y =
	/// -10, which moves it out of view rather than destroying its rows.
	/// </summary>
	public virtual void on_HxBlackShopSlaversListHide(Notification e)
	{
		if (RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "HideList"))
		{
			ClickLayer.NowClickLayer = 1;
			Vector3 localPosition = base.transform.FindChild("BlackShop_Slaver_SlaverList_Page").localPosition;
			localPosition.y = -10f;
			base.transform.FindChild("BlackShop_Slaver_SlaverList_Page").localPosition = localPosition;
		}
	}

	/// <summary>
	/// Reverses on_HxGripServant_dealWithSlavers. e.data is a servant playerId whose index selects
	/// the entry named MyServantInforItem{index}. The shared guibutton moves to y = 10, and that
	/// entry's three action buttons go down to y = -30.
	/// </summary>
	public virtual void on_HxGripServant_BtnHide(Notification e)
	{
		int num = RuntimeServices.UnboxInt32(e.data);
		int num2 = getMySlaverIndexById(num);
		Transform transform = base.transform.Find("MyServantInforItem" + num2);
		Vector3 buttonPosition = base.transform.FindChild("guibutton").localPosition;
		buttonPosition.y = 10f;
		base.transform.FindChild("guibutton").localPosition = buttonPosition;
		Vector3 pressPosition = transform.transform.FindChild("MySlaver_btn_Press").localPosition;
		pressPosition.y = -30f;
		transform.transform.FindChild("MySlaver_btn_Press").localPosition = pressPosition;
		Vector3 receivePosition = transform.transform.FindChild("MySlaver_btn_Receive").localPosition;
		receivePosition.y = -30f;
		transform.transform.FindChild("MySlaver_btn_Receive").localPosition = receivePosition;
		Vector3 releasePosition = transform.transform.FindChild("MySlaver_btn_Release").localPosition;
		releasePosition.y = -30f;
		transform.transform.FindChild("MySlaver_btn_Release").localPosition = releasePosition;
		// Only the entries named with index 0 and 1 are reset. Each gets its info block back at
		// its default y and its xiaosanjiao marker shown; missing entries are skipped by the null
		// check.
		for (int i = 0; i < 2; i++)
		{
			transform = base.transform.Find("MyServantInforItem" + i);
			if (!(transform == null))
			{
				Vector3 infoPosition = transform.FindChild("Slaver_Info").localPosition;
				infoPosition.y = -1.114083f;
				transform.FindChild("Slaver_Info").localPosition = infoPosition;
				transform.FindChild("xiaosanjiao").renderer.enabled = true;
			}
		}
	}

	/// <summary>
	/// Opens the action buttons for one owned servant. Because this is an iterator, its body runs
	/// only when it is enumerated, for example as a coroutine, and the part after the yield runs
	/// 0.3 seconds later.
	/// </summary>
	public virtual IEnumerator on_HxGripServant_dealWithSlavers(Notification e)
	{
		int slaverId = RuntimeServices.UnboxInt32(e.data);
		int index = getMySlaverIndexById(slaverId);
		Transform guiBtn = base.transform.Find("guibutton");
		Vector3 buttonPosition = guiBtn.localPosition;
		// The shared guibutton moves to y = 2 before any lookup, so it moves even when the id is
		// not found.
		buttonPosition.y = 2f;
		guiBtn.localPosition = buttonPosition;
		Transform item = null;
		if (index != -1)
		{
			item = base.transform.Find("MyServantInforItem" + index);
			// Plays the entry's qwm01 animation; the buttons are raised only after the 0.3 second
			// wait below.
			item.animation.Play("qwm01");
			BlackShop_Slaver_btn_down btn_down = (BlackShop_Slaver_btn_down)guiBtn.GetComponent("BlackShop_Slaver_btn_down");
			// The guibutton gets the servant's playerId so its later press refers to this servant.
			btn_down.SlaverId = slaverId;
			yield return new WaitForSeconds(0.3f);
			// Click layer 3 is set only after the wait, so layer-gated input changes when the
			// buttons appear.
			ClickLayer.NowClickLayer = 3;
			Vector3 pressPosition = item.transform.FindChild("MySlaver_btn_Press").localPosition;
			pressPosition.y = -1.038584f;
			item.transform.FindChild("MySlaver_btn_Press").localPosition = pressPosition;
			Vector3 receivePosition = item.transform.FindChild("MySlaver_btn_Receive").localPosition;
			receivePosition.y = -1.038584f;
			item.transform.FindChild("MySlaver_btn_Receive").localPosition = receivePosition;
			Vector3 releasePosition = item.transform.FindChild("MySlaver_btn_Release").localPosition;
			releasePosition.y = -1.038584f;
			item.transform.FindChild("MySlaver_btn_Release").localPosition = releasePosition;
		}
	}

	/// <summary>
	/// Posts a notice request on on_event_out. The payload marks it as a click from HxNoticeCommon
	/// targeting Notice_Send, with the message in EventParam.
	/// </summary>
	public virtual void showNoticeMsg(string _str)
	{
		DynamicObject dynamicObject = new DynamicObject();
		Reflect.setField(dynamicObject, "EventType", "click");
		Reflect.setField(dynamicObject, "EventNode", "Notice_Send");
		Reflect.setField(dynamicObject, "EventFrom", "HxNoticeCommon");
		Reflect.setField(dynamicObject, "EventThingsName", "Msg");
		Reflect.setField(dynamicObject, "EventParam", _str);
		NotificationCenter.DefaultCenter().PostNotification(this, "on_event_out", dynamicObject);
	}

	/// <summary>
	/// Builds the horizontal player list for three kinds of event: ServantList, SaveList and
	/// HelpList. Any other EventThingsName returns at once. An empty array only posts a notice
	/// message and leaves the existing list as it is.
	/// </summary>
	public virtual void on_HxGripServant_ServantList(Notification e)
	{
		object name = Reflect.field(e.data, "EventThingsName");
		if (!RuntimeServices.EqualityOperator(name, "ServantList"))
		{
			if (!RuntimeServices.EqualityOperator(name, "HelpList") && !RuntimeServices.EqualityOperator(name, "SaveList"))
			{
				return;
			}
		}
		object data = Reflect.field(e.data, "EventParam");
		object obj = data;
		int length = HxArray.getLength((Array)(obj is Array ? obj : RuntimeServices.Coerce(obj, typeof(Array))));
		if (length < 1)
		{
			// The size tag and colour tag prefix the notice text; each list kind appends its own
			// empty-list sentence.
			string text = "<s:0.042><c:ffff00>";
			if (RuntimeServices.EqualityOperator(name, "ServantList"))
			{
				text = text + "暂时还没有可俘虏的玩家哦！";
			}
			else if (RuntimeServices.EqualityOperator(name, "SaveList"))
			{
				text = text + "暂时还没有可求救的伙伴哦！";
			}
			else if (RuntimeServices.EqualityOperator(name, "HelpList"))
			{
				text = text + "暂时还没有要解救的伙伴哦！";
			}
			showNoticeMsg(text);
		}
		else
		{
			// Only a non-empty list raises the click layer, destroys the previous rows and moves
			// the list page to y = 0.
			ClickLayer.NowClickLayer = 2;
			destroySlaversList();
			Transform transform = base.transform.FindChild("BlackShop_Slaver_SlaverList_Page");
			Vector3 localPosition = transform.localPosition;
			localPosition.y = 0f;
			transform.localPosition = localPosition;
			DynamicObject dynamicObject = null;
			Transform transform2 = null;
			// Drag extent along x equals the total row length, for example 3 rows * 1.41 = 4.23.
			Vector3 vector = new Vector3(SlaverItem_padding * (float)length, 0f, 0f);
			Set_Drag_nums(vector, 1);
			object obj2 = SlaverItem_padding * (float)length;
			// Scroll bar arguments, in order: content length, visible width between the start and
			// end markers, and 0.
			object[] args = new object[3]
			{
				obj2,
				Mathf.Abs(SlaverItem_End.transform.position.x - SlaverItem_Start.transform.position.x),
				0
			};
			Set_Slip_Scroll_Bar(args, 0);
			float x = SlaverItem_StartPoint.localPosition.x;
			float y = SlaverItem_StartPoint.localPosition.y;
			TextMesh textMesh = (TextMesh)base.transform.Find("BlackShop_Slaver_SlaverList_Page/tips_text").GetComponent(typeof(TextMesh));
			if (length < 1)
			{
				if (RuntimeServices.EqualityOperator(name, "ServantList"))
				{
					textMesh.text = "暂时还没有可俘虏的玩家哦！";
				}
				else if (RuntimeServices.EqualityOperator(name, "SaveList"))
				{
					textMesh.text = "暂时还没有可求救的伙伴哦！";
				}
				else if (RuntimeServices.EqualityOperator(name, "HelpList"))
				{
					textMesh.text = "暂时还没有要解救的伙伴哦！";
				}
			}
			else
			{
				textMesh.text = string.Empty;
			}
			for (int i = 0; i < length; i++)
			{
				// Each row is cloned, parented under itemList/content, and placed at x = padding *
				// i with z = 11.
				transform2 = (Transform)UnityEngine.Object.Instantiate(SlaverItem);
				transform2.parent = transform.Find("itemList/content").transform;
				transform2.localPosition = new Vector3(SlaverItem_padding * (float)i, 0f, 11f);
				object obj3 = data;
				object obj4 = obj3;
				object obj5 = HxArray.getChildByIndex((Array)(obj4 is Array ? obj4 : RuntimeServices.Coerce(obj4, typeof(Array))), i);
				dynamicObject = (DynamicObject)RuntimeServices.Coerce(obj5, typeof(DynamicObject));
				The_2D_Tile_Sprite_MeshUV the_2D_Tile_Sprite_MeshUV = (The_2D_Tile_Sprite_MeshUV)transform2.Find("HeadMap").GetComponent("The_2D_Tile_Sprite_MeshUV");
				object obj6 = Reflect.field(dynamicObject, "gender");
				object obj7 = Reflect.field(dynamicObject, "soul");
				// Picks the head sprite. A soul value other than null or SIMING chooses the sprite
				// for that soul. Otherwise gender 0 or 1 chooses one, and any other value keeps
				// the prefab's sprite. An unlisted soul value also keeps it.
				if (!RuntimeServices.EqualityOperator(obj7, null) && !RuntimeServices.EqualityOperator(obj7, "SIMING"))
				{
					object obj8 = obj7;
					if (RuntimeServices.EqualityOperator(obj8, "ZHUQUE"))
					{
						the_2D_Tile_Sprite_MeshUV.SpriteX = 1540;
						the_2D_Tile_Sprite_MeshUV.SpriteY = 730;
					}
					else if (RuntimeServices.EqualityOperator(obj8, "XUANWU"))
					{
						the_2D_Tile_Sprite_MeshUV.SpriteX = 1459;
						the_2D_Tile_Sprite_MeshUV.SpriteY = 730;
					}
					else if (RuntimeServices.EqualityOperator(obj8, "QINGLONG"))
					{
						the_2D_Tile_Sprite_MeshUV.SpriteX = 1702;
						the_2D_Tile_Sprite_MeshUV.SpriteY = 730;
					}
					else if (RuntimeServices.EqualityOperator(obj8, "BAIHU"))
					{
						the_2D_Tile_Sprite_MeshUV.SpriteX = 1621;
						the_2D_Tile_Sprite_MeshUV.SpriteY = 730;
					}
					else if (RuntimeServices.EqualityOperator(obj8, "YANDI"))
					{
						the_2D_Tile_Sprite_MeshUV.SpriteX = 1783;
						the_2D_Tile_Sprite_MeshUV.SpriteY = 730;
					}
				}
				else if (!RuntimeServices.EqualityOperator(obj6, null))
				{
					object obj9 = obj6;
					if (RuntimeServices.EqualityOperator(obj9, 0))
					{
						the_2D_Tile_Sprite_MeshUV.SpriteX = 1;
						the_2D_Tile_Sprite_MeshUV.SpriteY = 1;
					}
					else if (RuntimeServices.EqualityOperator(obj9, 1))
					{
						the_2D_Tile_Sprite_MeshUV.SpriteX = 83;
						the_2D_Tile_Sprite_MeshUV.SpriteY = 1;
					}
				}
				// Applies the chosen sprite coordinates to the head mesh.
				the_2D_Tile_Sprite_MeshUV.set_mesh_uv();
				TextMesh textMesh2 = (TextMesh)transform2.FindChild("SlaverName").GetComponent(typeof(TextMesh));
				textMesh2.text = Std.@string(Reflect.field(dynamicObject, "name"));
				TextMesh textMesh3 = null;
				textMesh3 = (TextMesh)transform2.FindChild("Slaver_kuangti_level/Slaver_kuangti_level_value").GetComponent(typeof(TextMesh));
				textMesh3.text = "等级：" + Std.@string(Reflect.field(dynamicObject, "level"));
				textMesh3 = (TextMesh)transform2.FindChild("Slaver_kuangti_Identity/Slaver_kuangti_Identity_value").GetComponent(typeof(TextMesh));
				// CIVY and KING get their own identity labels; every other value, including null,
				// gets the captive label.
				object obj10 = Reflect.field(dynamicObject, "slaveIdentity");
				if (RuntimeServices.EqualityOperator(obj10, "CIVY"))
				{
					textMesh3.text = "身份：自由";
				}
				else if (RuntimeServices.EqualityOperator(obj10, "KING"))
				{
					textMesh3.text = "身份：主人";
				}
				else
				{
					textMesh3.text = "身份：俘虏";
				}
				// The row button gets this player's playerId and a reference back to this page, so
				// its handler can act on the right player.
				BlackShop_Slaver_btn_down blackShop_Slaver_btn_down = (BlackShop_Slaver_btn_down)transform2.FindChild("Slaver_button").GetComponent("BlackShop_Slaver_btn_down");
				blackShop_Slaver_btn_down.SlaverId = RuntimeServices.UnboxInt32(Reflect.field(dynamicObject, "playerId"));
				blackShop_Slaver_btn_down.BlackShop_Slaver_Page = base.transform;
				textMesh3 = (TextMesh)transform2.FindChild("Slaver_button/Slaver_button_text").GetComponent(typeof(TextMesh));
				// List kind sets the button's action name: Dekaron for ServantList, Save for
				// SaveList, Help for HelpList. In ServantList, the KING identity changes only the
				// label.
				if (RuntimeServices.EqualityOperator(name, "ServantList"))
				{
					if (RuntimeServices.EqualityOperator(obj10, "KING"))
					{
						textMesh3.text = "抢 俘";
					}
					else
					{
						textMesh3.text = "俘 虏";
					}
					blackShop_Slaver_btn_down.ThingsName = "Dekaron";
					textMesh3 = (TextMesh)transform2.FindChild("Slaver_kuangti_Hunts/Slaver_kuangti_Hunts_value").GetComponent(typeof(TextMesh));
					textMesh3.text = "俘虏数：" + Std.@string(Reflect.field(dynamicObject, "slaveSize"));
				}
				else if (RuntimeServices.EqualityOperator(name, "SaveList"))
				{
					blackShop_Slaver_btn_down.ThingsName = "Save";
					textMesh3.text = "求 救";
					textMesh3 = (TextMesh)transform2.FindChild("Slaver_kuangti_Hunts/Slaver_kuangti_Hunts_value").GetComponent(typeof(TextMesh));
					textMesh3.text = "俘虏数：" + Std.@string(Reflect.field(dynamicObject, "slaveSize"));
				}
				else if (RuntimeServices.EqualityOperator(name, "HelpList"))
				{
					blackShop_Slaver_btn_down.ThingsName = "Help";
					textMesh3.text = "解 救";
					textMesh3 = (TextMesh)transform2.FindChild("Slaver_kuangti_Hunts/Slaver_kuangti_Hunts_value").GetComponent(typeof(TextMesh));
					// In HelpList rows, the count field shows the master's name instead of
					// slaveSize.
					textMesh3.text = Std.@string(Reflect.field(dynamicObject, "masterName"));
				}
				object value = transform2;
				// Tracked so destroySlaversList can remove the row on the next rebuild.
				SlaversObjArr.Add(value);
			}
		}
	}

	/// <summary>
	/// Handles two event names. HuntTime writes EventParam into the cooldown text and then returns,
	/// because the Init check fails. Init rebuilds the whole panel from the payload.
	/// </summary>
	public virtual void on_HxGripServant_Init(Notification e)
	{
		if (RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "HuntTime"))
		{
			TextMesh textMesh = (TextMesh)base.transform.Find("BlackShop_Slaver_Page_Up_Info/BlackShop_Slaver_Page_Up_Info_Cooling_time_Value").GetComponent(typeof(TextMesh));
			object obj = Reflect.field(e.data, "EventParam");
			textMesh.text = (obj is string) ? ((string)obj) : ((string)RuntimeServices.Coerce(obj, typeof(string)));
		}
		if (!RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "Init"))
		{
			return;
		}
		// Previous owned-servant entries are destroyed before new ones are created, so entries
		// with the same index name do not pile up.
		destroyMySlaversList();
		object param = Reflect.field(e.data, "EventParam");
		object obj2 = param;
		DynamicObject dynamicObject = (DynamicObject)RuntimeServices.Coerce(obj2, typeof(DynamicObject));
		count = RuntimeServices.UnboxInt32(Reflect.field(dynamicObject, "Count"));
		Transform transform = base.transform.FindChild("BlackShop_Slaver_Page_Up_Info");
		GuiButton guiButton = null;
		object name = Reflect.field(dynamicObject, "Identity");
		((TextMesh)base.transform.parent.Find("BlackShop_bg/BlackShop_Top_Btn/GatherHero_Button_Title3/slaveIconInfo_value").GetComponent(typeof(TextMesh))).text = (string)RuntimeServices.Coerce(Reflect.field(dynamicObject, "SlaveIconInfo"), typeof(string));
		// Sets up cages 1 and 2. A truthy CageN field hides that cage's lock and sets its
		// background button to click layer 1; otherwise the lock is shown at layer 0. When
		// Identity is SLAVE, every lock is hidden and both buttons are set to layer 0.
		for (int i = 1; i <= 2; i++)
		{
			Transform transform2 = base.transform.FindChild("Lock" + i);
			Transform transform3 = base.transform.FindChild("CageBg" + i);
			object field = Reflect.field(dynamicObject, "Cage" + i);
			guiButton = (GuiButton)transform3.GetComponent("GuiButton");
			if (RuntimeServices.ToBool(field))
			{
				transform2.renderer.enabled = false;
				transform2.active = false;
				guiButton.MyClickLayer = 1;
			}
			else
			{
				transform2.renderer.enabled = true;
				transform2.active = true;
				guiButton.MyClickLayer = 0;
			}
			if (RuntimeServices.EqualityOperator(name, "SLAVE"))
			{
				transform2.renderer.enabled = false;
				transform2.active = false;
				guiButton.MyClickLayer = 0;
			}
		}
		// Set to layer 1 here; the SLAVE branch below sets it back to 0.
		guiButton = (GuiButton)base.transform.Find("BlackShop_Slaver_Page_Btn_Release_Friend").GetComponent(typeof(GuiButton));
		guiButton.MyClickLayer = 1;
		TextMesh textMesh2 = (TextMesh)transform.FindChild("BlackShop_Slaver_Page_Up_Info_Status_Value").GetComponent(typeof(TextMesh));
		TextMesh textMesh3 = (TextMesh)transform.FindChild("BlackShop_Slaver_Page_Up_Info_Release_Num_Num_Value").GetComponent(typeof(TextMesh));
		TextMesh textMesh4 = (TextMesh)transform.FindChild("BlackShop_Slaver_Page_Up_Info_Release_Num_Title").GetComponent(typeof(TextMesh));
		// KING and CIVY share this branch. It moves the captured page to x = -10, shows the help
		// counter as remaining/total (for example 2/5) and builds one entry per owned servant.
		if (RuntimeServices.EqualityOperator(name, "KING") || RuntimeServices.EqualityOperator(name, "CIVY"))
		{
			int y = -10;
			Vector3 localPosition = base.transform.FindChild("BlackShop_Slaver_Captured_Page").localPosition;
			float z;
			localPosition.x = (z = y);
			base.transform.FindChild("BlackShop_Slaver_Captured_Page").localPosition = localPosition;
			textMesh2.text = "主人";
			textMesh4.text = "今日可解救次数：";
			textMesh3.text = Std.@string(Reflect.field(dynamicObject, "helpRemains")) + "/" + Std.@string(Reflect.field(dynamicObject, "helps"));
			// Stored for the lookup helpers. In the SLAVE branch it keeps whatever an earlier Init
			// assigned.
			MyServantInfo = Reflect.field(dynamicObject, "MyServant");
			object obj3 = MyServantInfo;
			object obj4 = obj3;
			int length = HxArray.getLength((Array)(obj4 is Array ? obj4 : RuntimeServices.Coerce(obj4, typeof(Array))));
			if (length > 0)
			{
				DynamicObject dynamicObject2 = null;
				for (int j = 0; j < length; j++)
				{
					// Each entry is parented here and moved to the x and y of inforPoint{cageId},
					// with z = 0. It is named by its array index j, which is why
					// getMySlaverIndexById results can be used to find it by name.
					Transform transform4 = (Transform)UnityEngine.Object.Instantiate(MyServantInforItem);
					object obj5 = MyServantInfo;
					object obj6 = obj5;
					object obj7 = HxArray.getChildByIndex((Array)(obj6 is Array ? obj6 : RuntimeServices.Coerce(obj6, typeof(Array))), j);
					dynamicObject2 = (DynamicObject)RuntimeServices.Coerce(obj7, typeof(DynamicObject));
					int cageId = RuntimeServices.UnboxInt32(Reflect.field(dynamicObject2, "cageId"));
					Transform transform5 = base.transform.FindChild("inforPoint" + cageId);
					transform4.parent = base.transform;
					Vector3 localPosition2 = transform4.localPosition;
					float x2;
					localPosition2.x = (x2 = transform5.localPosition.x);
					transform4.localPosition = localPosition2;
					Vector3 localPosition3 = transform4.localPosition;
					float y2;
					localPosition3.y = (y2 = transform5.localPosition.y);
					transform4.localPosition = localPosition3;
					Vector3 localPosition4 = transform4.localPosition;
					float z2;
					localPosition4.z = (z2 = 0f);
					transform4.localPosition = localPosition4;
					((UnityEngine.Object)transform4).name = "MyServantInforItem" + j;
					// The background button of the cage this servant occupies is set to click
					// layer 0.
					GuiButton guiButton2 = (GuiButton)base.transform.FindChild("CageBg" + cageId).GetComponent("GuiButton");
					guiButton2.MyClickLayer = 0;
					The_2D_Tile_Sprite_MeshUV the_2D_Tile_Sprite_MeshUV = (The_2D_Tile_Sprite_MeshUV)transform4.Find("HeadMap").GetComponent("The_2D_Tile_Sprite_MeshUV");
					object obj8 = Reflect.field(dynamicObject2, "gender");
					object obj9 = Reflect.field(dynamicObject2, "soul");
					if (!RuntimeServices.EqualityOperator(obj9, null) && !RuntimeServices.EqualityOperator(obj9, "SIMING"))
					{
						object obj10 = obj9;
						if (RuntimeServices.EqualityOperator(obj10, "ZHUQUE"))
						{
							the_2D_Tile_Sprite_MeshUV.SpriteX = 1540;
							the_2D_Tile_Sprite_MeshUV.SpriteY = 730;
						}
						else if (RuntimeServices.EqualityOperator(obj10, "XUANWU"))
						{
							the_2D_Tile_Sprite_MeshUV.SpriteX = 1459;
							the_2D_Tile_Sprite_MeshUV.SpriteY = 730;
						}
						else if (RuntimeServices.EqualityOperator(obj10, "QINGLONG"))
						{
							the_2D_Tile_Sprite_MeshUV.SpriteX = 1702;
							the_2D_Tile_Sprite_MeshUV.SpriteY = 730;
						}
						else if (RuntimeServices.EqualityOperator(obj10, "BAIHU"))
						{
							the_2D_Tile_Sprite_MeshUV.SpriteX = 1621;
							the_2D_Tile_Sprite_MeshUV.SpriteY = 730;
						}
						else if (RuntimeServices.EqualityOperator(obj10, "YANDI"))
						{
							the_2D_Tile_Sprite_MeshUV.SpriteX = 1783;
							the_2D_Tile_Sprite_MeshUV.SpriteY = 730;
						}
					}
					else if (!RuntimeServices.EqualityOperator(obj8, null))
					{
						object obj11 = obj8;
						if (RuntimeServices.EqualityOperator(obj11, 0))
						{
							the_2D_Tile_Sprite_MeshUV.SpriteX = 1;
							the_2D_Tile_Sprite_MeshUV.SpriteY = 1;
						}
						else if (RuntimeServices.EqualityOperator(obj11, 1))
						{
							the_2D_Tile_Sprite_MeshUV.SpriteX = 83;
							the_2D_Tile_Sprite_MeshUV.SpriteY = 1;
						}
					}
					the_2D_Tile_Sprite_MeshUV.set_mesh_uv();
					// The head and all three action buttons carry the servant's playerId, and the
					// action buttons also hold this page for callbacks.
					BlackShop_Slaver_btn_down blackShop_Slaver_btn_down = null;
					int playerId = RuntimeServices.UnboxInt32(Reflect.field(dynamicObject2, "playerId"));
					blackShop_Slaver_btn_down = (BlackShop_Slaver_btn_down)transform4.FindChild("HeadMap").GetComponent("BlackShop_Slaver_btn_down");
					blackShop_Slaver_btn_down.SlaverId = playerId;
					blackShop_Slaver_btn_down = (BlackShop_Slaver_btn_down)transform4.FindChild("MySlaver_btn_Press").GetComponent("BlackShop_Slaver_btn_down");
					blackShop_Slaver_btn_down.BlackShop_Slaver_Page = base.transform;
					blackShop_Slaver_btn_down.SlaverId = playerId;
					blackShop_Slaver_btn_down = (BlackShop_Slaver_btn_down)transform4.FindChild("MySlaver_btn_Receive").GetComponent("BlackShop_Slaver_btn_down");
					blackShop_Slaver_btn_down.BlackShop_Slaver_Page = base.transform;
					blackShop_Slaver_btn_down.SlaverId = playerId;
					blackShop_Slaver_btn_down = (BlackShop_Slaver_btn_down)transform4.FindChild("MySlaver_btn_Release").GetComponent("BlackShop_Slaver_btn_down");
					blackShop_Slaver_btn_down.BlackShop_Slaver_Page = base.transform;
					blackShop_Slaver_btn_down.SlaverId = playerId;
					TextMesh textMesh5 = (TextMesh)transform4.FindChild("Slaver_Info/BlackShop_Slaver_Page_Up_Info_Gain_Value").GetComponent(typeof(TextMesh));
					textMesh5.text = Std.@string(Reflect.field(dynamicObject2, "geste"));
					string text = Std.@string(Reflect.field(dynamicObject2, "endTime"));
					// An endTime of exactly "00:00" sets the Press and Release buttons to click
					// layer 0 and shifts their sprite row to 111.
					if (text == "00:00")
					{
						Transform transform6 = null;
						The_2D_Tile_Sprite_MeshUV the_2D_Tile_Sprite_MeshUV2 = null;
						transform6 = transform4.transform.FindChild("MySlaver_btn_Press");
						guiButton2 = (GuiButton)transform6.GetComponent(typeof(GuiButton));
						guiButton2.MyClickLayer = 0;
						the_2D_Tile_Sprite_MeshUV2 = (The_2D_Tile_Sprite_MeshUV)transform6.GetComponent(typeof(The_2D_Tile_Sprite_MeshUV));
						the_2D_Tile_Sprite_MeshUV2.SpriteY = 111;
						the_2D_Tile_Sprite_MeshUV2.set_mesh_uv();
						transform6 = transform4.transform.FindChild("MySlaver_btn_Release");
						guiButton2 = (GuiButton)transform6.GetComponent(typeof(GuiButton));
						guiButton2.MyClickLayer = 0;
						the_2D_Tile_Sprite_MeshUV2 = (The_2D_Tile_Sprite_MeshUV)transform6.GetComponent(typeof(The_2D_Tile_Sprite_MeshUV));
						the_2D_Tile_Sprite_MeshUV2.SpriteY = 111;
						the_2D_Tile_Sprite_MeshUV2.set_mesh_uv();
					}
					TextMesh textMesh6 = (TextMesh)transform4.FindChild("Slaver_Info/BlackShop_Slaver_Page_Up_Info_Left_Time_Value").GetComponent(typeof(TextMesh));
					textMesh6.text = text;
					TextMesh textMesh7 = (TextMesh)transform4.Find("Slaver_Name").GetComponent(typeof(TextMesh));
					textMesh7.text = Std.@string(Reflect.field(dynamicObject2, "name"));
					object value = transform4;
					MyServantsObjArr.Add(value);
				}
			}
		}
		else if (RuntimeServices.EqualityOperator(name, "SLAVE"))
		{
			guiButton = (GuiButton)base.transform.Find("BlackShop_Slaver_Page_Btn_Release_Friend").GetComponent(typeof(GuiButton));
			guiButton.MyClickLayer = 0;
			int y3 = 0;
			Vector3 localPosition5 = base.transform.FindChild("BlackShop_Slaver_Captured_Page").localPosition;
			float z3;
			localPosition5.x = (z3 = y3);
			base.transform.FindChild("BlackShop_Slaver_Captured_Page").localPosition = localPosition5;
			textMesh2.text = "俘虏";
			textMesh4.text = "今日可求救次数：";
			textMesh3.text = Std.@string(Reflect.field(dynamicObject, "SaveRemains")) + "/" + Std.@string(Reflect.field(dynamicObject, "Saves"));
		}
		// Runs after the KING/CIVY branch and replaces its status label for CIVY.
		if (RuntimeServices.EqualityOperator(name, "CIVY"))
		{
			textMesh2.text = "自由";
		}
		TextMesh textMesh8 = (TextMesh)transform.FindChild("BlackShop_Slaver_Page_Up_Info_Catch_Num_Value").GetComponent(typeof(TextMesh));
		// The hunt counter is filled for every identity.
		textMesh8.text = Std.@string(Reflect.field(dynamicObject, "HuntRemains")) + "/" + Std.@string(Reflect.field(dynamicObject, "Hunts"));
		// Posts on_HxBlackShopSlaversShow with no data once the panel is rebuilt; any other
		// identity also reaches this post.
		NotificationCenter.DefaultCenter().PostNotification(this, "on_HxBlackShopSlaversShow", null);
	}

	/// <summary>
	/// Rebuilds the log list only for RefreshLog events, destroying the earlier rows first.
	/// </summary>
	public virtual void on_HxGripServant_refreshLog(Notification e)
	{
		if (!RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "RefreshLog"))
		{
			return;
		}
		destroyLogTipsList();
		object obj = Reflect.field(e.data, "EventParam");
		object obj2 = obj;
		int length = HxArray.getLength((Array)(obj2 is Array ? obj2 : RuntimeServices.Coerce(obj2, typeof(Array))));
		DynamicObject dynamicObject = null;
		Transform transform = null;
		// The log scrolls vertically, so the extent is on y: 6 rows * 1.15 = 6.9.
		Vector3 vector = new Vector3(0f, TipsItem_padding * (float)length, 0f);
		Set_Drag_nums(vector, 0);
		float x = LogTipsItem_StartPoint.localPosition.x;
		float y = LogTipsItem_StartPoint.localPosition.y;
		for (int i = 0; i < length; i++)
		{
			transform = (Transform)UnityEngine.Object.Instantiate(LogTipsItem);
			transform.parent = base.transform.Find("BlackShop_Slaver_Bottom_logList/BlackShop_Slaver_Bottom_content").transform;
			// Rows go upward from the start point: row 2 is at startY + 2.3.
			transform.localPosition = new Vector3(x, TipsItem_padding * (float)i + y, 0f);
			object obj3 = obj;
			object obj4 = obj3;
			object obj5 = HxArray.getChildByIndex((Array)(obj4 is Array ? obj4 : RuntimeServices.Coerce(obj4, typeof(Array))), i);
			dynamicObject = (DynamicObject)RuntimeServices.Coerce(obj5, typeof(DynamicObject));
			// Log type 1, 2 or 3 chooses the icon sprite; any other type keeps the prefab's icon.
			int num = RuntimeServices.UnboxInt32(Reflect.field(dynamicObject, "type"));
			The_2D_Tile_Sprite_MeshUV the_2D_Tile_Sprite_MeshUV = (The_2D_Tile_Sprite_MeshUV)transform.Find("icon").GetComponent("The_2D_Tile_Sprite_MeshUV");
			if (num == 1)
			{
				the_2D_Tile_Sprite_MeshUV.SpriteX = 989;
				the_2D_Tile_Sprite_MeshUV.SpriteY = 5;
			}
			else if (num == 2)
			{
				the_2D_Tile_Sprite_MeshUV.SpriteX = 989;
				the_2D_Tile_Sprite_MeshUV.SpriteY = 64;
			}
			else if (num == 3)
			{
				the_2D_Tile_Sprite_MeshUV.SpriteX = 989;
				the_2D_Tile_Sprite_MeshUV.SpriteY = 34;
			}
			the_2D_Tile_Sprite_MeshUV.set_mesh_uv();
			ColorTextMain colorTextMain = (ColorTextMain)transform.Find("LogTipItem_colorText").GetComponent("ColorTextMain");
			// Content goes to Text and to change_text; the second call casts it to string, while
			// Text gets it through Std.string.
			colorTextMain.Text = Std.@string(Reflect.field(dynamicObject, "content"));
			ColorTextMain colorTextMain2 = colorTextMain;
			object obj6 = Reflect.field(dynamicObject, "content");
			colorTextMain2.change_text((string)((obj6 is string) ? obj6 : RuntimeServices.Coerce(obj6, typeof(string))));
			object value = transform;
			LogTipsObjArr.Add(value);
		}
	}

	/// <summary>
	/// Destroys every tracked log row, then clears the list. Destroy removes objects at the end of
	/// the frame, but the list is emptied immediately, so rows built in the same frame are not
	/// affected.
	/// </summary>
	public virtual void destroyLogTipsList()
	{
		for (int i = 0; i < LogTipsObjArr.Count; i++)
		{
			Transform transform = LogTipsObjArr[i] as Transform;
			UnityEngine.Object.Destroy(transform.gameObject);
		}
		LogTipsObjArr.Clear();
	}

	/// <summary>
	/// Same pattern as destroyLogTipsList, for the player-list rows.
	/// </summary>
	public virtual void destroySlaversList()
	{
		for (int i = 0; i < SlaversObjArr.Count; i++)
		{
			Transform transform = SlaversObjArr[i] as Transform;
			UnityEngine.Object.Destroy(transform.gameObject);
		}
		SlaversObjArr.Clear();
	}

	/// <summary>
	/// Same pattern, for owned-servant entries; called at the start of Init.
	/// </summary>
	public virtual void destroyMySlaversList()
	{
		for (int i = 0; i < MyServantsObjArr.Count; i++)
		{
			Transform transform = MyServantsObjArr[i] as Transform;
			UnityEngine.Object.Destroy(transform.gameObject);
		}
		MyServantsObjArr.Clear();
	}

	/// <summary>
	/// Index 0 selects the log list's Slip and index 1 the player list's. The page position is
	/// reset before the new end-edge distance is applied, so each rebuild starts scrolled to the
	/// beginning.
	/// </summary>
	public virtual void Set_Drag_nums(Vector3 _v, int index)
	{
		Slip slip = null;
		if (index == 0)
		{
			slip = (Slip)BlackShop_Slaver_Bottom_Drag_Back_T.GetComponent("Slip");
		}
		else if (index == 1)
		{
			slip = (Slip)SlaverItem_Drag_back_T.GetComponent("Slip");
		}
		slip.reset_page_pos();
		slip.set_end_edge_pos_dis(_v);
	}

	/// <summary>
	/// Passes the argument array to the scroll bar on Page_Drag_Bar; the index argument is not
	/// read.
	/// </summary>
	public virtual void Set_Slip_Scroll_Bar(object[] _v, int index)
	{
		Slip_Scroll_Bar slip_Scroll_Bar = (Slip_Scroll_Bar)Page_Drag_Bar.GetComponent(typeof(Slip_Scroll_Bar));
		slip_Scroll_Bar.scroll_bar_init(_v);
	}

	/// <summary>
	/// Linear search of MyServantInfo for the record whose playerId equals Id. It returns the first
	/// match or null if none matches.
	/// </summary>
	public virtual object getMySlaverById(int Id)
	{
		object obj = MyServantInfo;
		object obj2 = obj;
		int length = HxArray.getLength((Array)(obj2 is Array ? obj2 : RuntimeServices.Coerce(obj2, typeof(Array))));
		for (int i = 0; i < length; i++)
		{
			object obj3 = MyServantInfo;
			object obj4 = obj3;
			object obj5 = HxArray.getChildByIndex((Array)(obj4 is Array ? obj4 : RuntimeServices.Coerce(obj4, typeof(Array))), i);
			int num = RuntimeServices.UnboxInt32(Reflect.field(obj5, "playerId"));
			if (num == Id)
			{
				return obj5;
			}
		}
		return null;
	}

	/// <summary>
	/// Same search as getMySlaverById but returns the array index, or -1 when no record matches.
	/// The index lines up with the MyServantInforItem{index} names assigned in Init.
	/// </summary>
	public virtual int getMySlaverIndexById(int Id)
	{
		object obj = MyServantInfo;
		object obj2 = obj;
		int length = HxArray.getLength((Array)(obj2 is Array ? obj2 : RuntimeServices.Coerce(obj2, typeof(Array))));
		for (int i = 0; i < length; i++)
		{
			object obj3 = MyServantInfo;
			object obj4 = obj3;
			object obj5 = HxArray.getChildByIndex((Array)(obj4 is Array ? obj4 : RuntimeServices.Coerce(obj4, typeof(Array))), i);
			int num = RuntimeServices.UnboxInt32(Reflect.field(obj5, "playerId"));
			if (num == Id)
			{
				return i;
			}
		}
		return -1;
	}

	public virtual void Main()
	{
	}
}
