/*
 * Builds the scrollable activity list from an "Init" notification. It destroys earlier rows and
 * sets the Slip scroll range from the row count. Then it instantiates one Activity_Item prefab per
 * entry, stacking them upward from StartPoint. Each row gets its entry as ActivityInfo, its head
 * sprite UV and content text, and both of its Activity_Button components point at this object as
 * Slip_t. The entry's Status picks which of the action button, item text, item button and done
 * mark stay visible. Hidden parts are moved to y = -1000 rather than disabled.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;
public class Activity_CreateList : MonoBehaviour{
	public Transform Activity_Item;
	public Transform Grou_T;
	public GameObject StartPoint;
	private float    EachPageShowNum = 4;
	private int      CurrentPage = 1;
	private float    EachPageDis = 4.5f;
	/// <summary>
	/// Every row Transform created here goes into this list, so destoryHeroList can remove it on
	/// the next Init.
	/// </summary>
	private ArrayList AllItem = new ArrayList();
	public string HuoDong_Id;
	[NonSerialized]
	private static float Y_start = 1.1284293f;
	public virtual void Awake(){
		NotificationCenter.DefaultCenter().AddObserver(this,"on_HxActivity_Init");
	}
	private void on_HxActivity_Init(Notification e){
		// Only notifications named "Init" rebuild the list; all others are ignored.
		if(!RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "Init")){
			return;
		}
		destoryHeroList();
		Array list = (Array)Reflect.field(e.data, "EventParam");
		int count = HxArray.getLength(list);
		// The scroll extent grows 1.134335 per row. For example, 5 rows give an end edge at y =
		// 5.671675.
		Vector3 dragEnd = new Vector3( 0   , 1.134335f * count  , 0   );
		Set_Drag_nums( dragEnd );
		The_2D_Tile_Sprite_MeshUV head_s = null;

		ColorTextMain color_t=null;
		haxe.lang.DynamicObject item_h = null;
		Transform doneMark = null;
		TextMesh tm   = null;
		TextMesh tmbtn = null;
		Activity_Item _item = null;
		int index;

		Vector3 itemPos ;
		Transform item_t;

		Activity_Button get_active ;

		Activity_Button   get_btn_js  ;

		TextMesh tm1   = null;
		Transform doneBtn=null;

		for (index = 0; index < count; index++) {
			item_h = (haxe.lang.DynamicObject)HxArray.getChildByIndex(list, index);
			// Row i sits at StartPoint.y + i * Y_start. For example, row 2 is 2.2568586 above
			// StartPoint.
			itemPos =  new Vector3    (  StartPoint.transform.position.x, index * Y_start + StartPoint.transform.position.y, StartPoint.transform.position.z    );
			item_t = Instantiate( Activity_Item,itemPos,Quaternion.identity ) as Transform;
			// The row is parented after being created at a world position, so Unity keeps that
			// world position under Grou_T.
			item_t.parent = Grou_T.transform;
			AllItem.Add(item_t);
			get_active =  (Activity_Button)item_t.FindChild( "Activity_Button" ).GetComponent( "Activity_Button"            );
			// Both buttons use this object's Slip, so their clicks are ignored while the list is
			// scrolling.
			get_active.Slip_t = transform;
			_item = (Activity_Item)item_t.gameObject.GetComponent("Activity_Item");
			_item.ActivityInfo = item_h;
			head_s =(The_2D_Tile_Sprite_MeshUV)item_t.FindChild( "Activity_HeroHead"      ).GetComponent( "The_2D_Tile_Sprite_MeshUV" );
			// Head must hold numeric X and Y fields for the sprite's UV cell.
			head_s.SpriteX = RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(item_h, "Head"), "X"));
			head_s.SpriteY = RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(item_h, "Head"), "Y"));
			head_s.set_mesh_uv();
			get_btn_js = (Activity_Button)item_t.FindChild("Activity_HeroHead").GetComponent("Activity_Button");
			get_btn_js.Slip_t = transform;
			color_t = (ColorTextMain)item_t.FindChild("Content").GetComponent("ColorTextMain");
			color_t.TextChangeDynamic = true;
			color_t.change_text((string)Reflect.field(item_h, "Content"));
			tm1 = (TextMesh)item_t.FindChild("Activity_huodong_label").GetComponent(typeof(TextMesh));
			tm1.text = string.Empty;
			tmbtn = (TextMesh)item_t.FindChild("Activity_Button/Activity_Text_ButtonTf").GetComponent(typeof(TextMesh));
			doneBtn = item_t.FindChild("Activity_Item_Button");
			tm = (TextMesh)item_t.FindChild("Activity_Item_Text").GetComponent(typeof(TextMesh));
			doneMark  = item_t.FindChild("Activity_done");
			// Status 1 pushes the action button out to x = 40 and hides its label. It also clears
			// the item text, hides the item button and moves the done mark into view.
			if(RuntimeServices.EqualityOperator(Reflect.field(item_h, "Status"), 1)){
				Vector3 buttonPos = item_t.FindChild( "Activity_Button" ).transform.localPosition;
				buttonPos.x = 40;
				item_t.FindChild( "Activity_Button" ).transform.localPosition = buttonPos;
				((MeshRenderer)item_t.FindChild("Activity_Button/Activity_Text_ButtonTf").GetComponent(typeof(MeshRenderer))).renderer.enabled=false;
				tm.text = string.Empty;
				Vector3 doneBtnPos = doneBtn.localPosition;
				doneBtnPos.y = -1000;
				doneBtn.localPosition = doneBtnPos;
				Vector3 donePos = doneMark.localPosition;
				donePos.y = 0.385599f;
				doneMark.localPosition = donePos;
			}
			else if(RuntimeServices.EqualityOperator(Reflect.field(item_h, "Status"), 0)){
				Vector3 buttonPos = item_t.FindChild( "Activity_Button" ).transform.localPosition;
				buttonPos.x = 3.724325f;
				item_t.FindChild( "Activity_Button" ).transform.localPosition = buttonPos;
				// Type 0, 1 and 2 pick the button label; any other Type leaves the label null.
				tmbtn.text = getButtonText(RuntimeServices.UnboxInt32(Reflect.field(item_h, "Type")));
				// An auto entry shows a fixed text and hides the done mark and item button. A
				// manual entry also hides the item text, leaving only the action button.
				if(RuntimeServices.ToBool(Reflect.field(item_h, "Auto")) == true){
					tm.text = "已自动参加";
					Vector3 donePos = doneMark.localPosition;
					donePos.y = -1000;
					doneMark.localPosition = donePos;
					Vector3 doneBtnPos = doneBtn.localPosition;
					doneBtnPos.y = -1000;
					doneBtn.localPosition = doneBtnPos;
				}
				else{
					Vector3 textPos = item_t.FindChild( "Activity_Item_Text" ).transform.localPosition;
					textPos.y = -1000;
					item_t.FindChild( "Activity_Item_Text" ).transform.localPosition = textPos;
					Vector3 donePos = doneMark.localPosition;
					donePos.y = -1000;
					doneMark.localPosition = donePos;
					Vector3 doneBtnPos = doneBtn.localPosition;
					doneBtnPos.y = -1000;
					doneBtn.localPosition = doneBtnPos;
				}

			}
			else if(RuntimeServices.EqualityOperator(Reflect.field(item_h, "Status"), -1)){
				Vector3 buttonPos = item_t.FindChild( "Activity_Button" ).transform.localPosition;
				buttonPos.x = 40;
				item_t.FindChild( "Activity_Button" ).transform.localPosition = buttonPos;
				((MeshRenderer)item_t.FindChild( "Activity_Button/Activity_Text_ButtonTf" ).GetComponent( typeof(MeshRenderer))).renderer.enabled=false;
				Vector3 textPos = item_t.FindChild( "Activity_Item_Text" ).transform.localPosition;
				textPos.y = 0.571955f;
				item_t.FindChild( "Activity_Item_Text" ).transform.localPosition = textPos;
				tm = (TextMesh)item_t.FindChild("Activity_Item_Text").GetComponent(typeof(TextMesh));
				tm.text = string.Empty;
				Vector3 doneBtnPos = doneBtn.localPosition;
				doneBtnPos.y = 0.4411915f;
				doneBtn.localPosition = doneBtnPos;
				Vector3 donePos = doneMark.localPosition;
				donePos.y = -1000;
				doneMark.localPosition = donePos;
			}
			else{
				Vector3 buttonPos = item_t.FindChild( "Activity_Button" ).transform.localPosition;
				buttonPos.x = 40;
				item_t.FindChild( "Activity_Button" ).transform.localPosition = buttonPos;
				Vector3 donePos = doneMark.localPosition;
				donePos.y = -1000;
				doneMark.localPosition = donePos;
				Vector3 doneBtnPos = doneBtn.localPosition;
				doneBtnPos.y = -1000;
				doneBtn.localPosition = doneBtnPos;
			}
		}

	}
	/// <summary>
	/// DestroyImmediate removes old rows within the same call, before the new ones are
	/// instantiated.
	/// </summary>
	public virtual void destoryHeroList(){
		for(int i=0;i<AllItem.Count;i++){
			Transform getTransform = (Transform)AllItem[i];
			DestroyImmediate(getTransform.gameObject);
		}
		AllItem.Clear();
	}
	private string getButtonText(int _id){
		string text=null;
		switch(_id){
			case 0:
				text = "挑战";
				break;
			case 1:
				text = "领取";
				break;
			case 2:
				text = "参加";
				break;
		}
		return text;
	}
	/// <summary>
	/// Needs a Slip component on this same object.
	/// </summary>
	private void Set_Drag_nums( Vector3 _v ){
		Slip get_slip = (Slip)(transform.GetComponent("Slip"));
		get_slip.set_end_edge_pos_dis(_v);
	}
	/// <summary>
	/// Resets the Slip's page position; nothing in this class calls it.
	/// </summary>
	public virtual void Set_Drag_Init(){
		Slip get_slip = (Slip)(transform.GetComponent("Slip"));
		get_slip.reset_page_pos();
	}
	public virtual void Main(){}
}
