/*
 * Builds and fills a vertical list of daily-task rows. Create_all_Ietm instantiates one Daily_Item
 * row per task into AllItems, or four placeholder rows and a message when the count is zero.
 * Create_Ietm reuses the stored rows and hides those past a new count. Set_Item_Data fills one row
 * from a dynamic task record: name, icon, progress text and the state of its two buttons.
 * refresh_onekey_statu switches one row to its claimed look. Awake must run first, because every
 * other method uses the CommonJs and empty_text_mesh it caches.
 */
using System;
[Serializable]
public class Daily_Cut_Set : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Row transforms in creation order. The index passed to Set_Item_Data and refresh_onekey_statu
	/// is a position in this list, so the list must hold that many rows; it stays null until
	/// Create_all_Ietm runs with a nonzero count.
	/// </summary>
	public System.Collections.ArrayList AllItems;
	public UnityEngine.Transform StartPoint;
	public UnityEngine.Transform Daily_Item;
	public UnityEngine.Material[] button_matrial;
	public UnityEngine.Transform Empty_Item;
	public UnityEngine.Transform Empty_text;
	public UnityEngine.GameObject select_bg_T;
	public UnityEngine.GameObject Item_pic_T;
	/// <summary>
	/// Last progress markup built by refresh_onekey_statu; one value is shared by all rows.
	/// </summary>
	private string conten;
	[NonSerialized] private static float X_start;
	/// <summary>
	/// Vertical spacing between rows in world units, shared by every instance because it is static;
	/// row i sits at StartPoint.y + i * Y_start.
	/// </summary>
	[NonSerialized] private static float Y_start = 1.1284293f;
	private Common_Param_function CommonJs;
	private UnityEngine.TextMesh empty_text_mesh;
	public Daily_Cut_Set ()
	{
		conten = string.Empty;
	}
	public virtual void Awake ()
	{
		// Cached so the set_* and Gain_Button_Statu methods can fetch text materials by color
		// name.
		CommonJs = global::Common_Param_function.Instance();
		// Empty_text must carry a TextMesh, or the text assignments in Create_all_Ietm and
		// Create_Empty_Item fail.
		empty_text_mesh = ((UnityEngine.TextMesh)(((UnityEngine.Component)Empty_text).GetComponent(typeof(UnityEngine.TextMesh))));
	}
	public virtual void Create_all_Ietm (int ItemsNums)
	{
		// A zero count builds placeholders only and leaves AllItems as it was, so with no earlier
		// build it stays null.
		if (ItemsNums == 0) Create_Empty_Item(); else {
			// Clears the completion message left by an earlier empty build.
			empty_text_mesh.text = string.Empty;
			// A fresh list is started; rows created by an earlier call are not added to it.
			AllItems = new System.Collections.ArrayList();
			for (int i = 0; i < ItemsNums; i++) {
				UnityEngine.Vector3 im_pos;
				im_pos = default(UnityEngine.Vector3);
				im_pos.x = StartPoint.transform.position.x;
				// Example: with StartPoint at y 0, row 2 is placed at 2 * 1.1284293 = 2.2568586.
				im_pos.y = i * Y_start + StartPoint.transform.position.y;
				im_pos.z = StartPoint.transform.position.z;
				UnityEngine.Transform im = ((UnityEngine.Transform)(UnityEngine.Object.Instantiate(Daily_Item, im_pos, UnityEngine.Quaternion.identity) as UnityEngine.Transform));
				// Parenting keeps the world position set by Instantiate, and the rows then move
				// with this object.
				im.parent = this.gameObject.transform;
				((UnityEngine.Object)im.gameObject).name = "Daily_cut_item" + i;
				AllItems.Add(im);
			}
		}
	}
	private void Create_Empty_Item ()
	{
		// Shows the fixed completion message on the Empty_text mesh.
		empty_text_mesh.text = "恭喜船长，今天的日常任务已全部完成。";
		// Always four placeholder rows, whatever the caller passed. They are not stored in
		// AllItems, so Create_Ietm and Set_Item_Data never reach them.
		for (int i = 0; i < 4; i++) {
			UnityEngine.Vector3 im_pos;
			im_pos = default(UnityEngine.Vector3);
			im_pos.x = StartPoint.transform.position.x;
			im_pos.y = i * Y_start + StartPoint.transform.position.y;
			im_pos.z = StartPoint.transform.position.z;
			UnityEngine.Transform im = ((UnityEngine.Transform)(UnityEngine.Object.Instantiate(Empty_Item, im_pos, UnityEngine.Quaternion.identity) as UnityEngine.Transform));
			im.parent = this.gameObject.transform;
			((UnityEngine.Object)im.gameObject).name = "Daily_Empty_cut_item" + i;
		}
	}
	/// <summary>
	/// Reuses the rows already in AllItems instead of instantiating new ones, and hides each
	/// surplus row by setting its local z to -1000. Example: with 5 stored rows and ItemsNums 3,
	/// rows 0 to 2 get z 12 and rows 3 and 4 get z -1000.
	/// </summary>
	public virtual void Create_Ietm (int ItemsNums)
	{
		if (ItemsNums == 0) {
			Create_Empty_Item();
			// In the zero case this moves only the first stored row to z -1000.
			if (AllItems != null) {
				UnityEngine.Transform tempAllItems;
				tempAllItems = (UnityEngine.Transform) AllItems[0];
				tempAllItems.localPosition = new UnityEngine.Vector3(tempAllItems.localPosition.x, tempAllItems.localPosition.y, -1000);
			}
		} else {
			for (int i = 0; i < AllItems.Count; i++) {
				UnityEngine.Transform tempAllItems;
				tempAllItems = (UnityEngine.Transform) AllItems[i];
				// Every row is first set to z 12, so a row hidden by an earlier call becomes
				// visible again before the count check.
				tempAllItems.localPosition = new UnityEngine.Vector3(tempAllItems.localPosition.x, tempAllItems.localPosition.y, 12);
				if (i >= ItemsNums) {
					tempAllItems.localPosition = new UnityEngine.Vector3(tempAllItems.localPosition.x, tempAllItems.localPosition.y, -1000);
				}
			}
		}
	}
	/// <summary>
	/// Fills row num of AllItems from record e, reading its taskName, point, contents, id and state
	/// fields. The row must contain the named children used below, since a missing child makes
	/// FindChild return null and the .gameObject or GetComponent call then throws.
	/// </summary>
	public virtual void Set_Item_Data (int num, haxe.lang.DynamicObject e)
	{
		// Item_pic_T is moved to y -20 through set_gameobject_show_hide.
		set_gameobject_show_hide(Item_pic_T, false);
		UnityEngine.Transform temp_Item_Transfrom = ((UnityEngine.Transform)AllItems[num]);
		UnityEngine.GameObject Item_Text_Object = ((UnityEngine.GameObject)(temp_Item_Transfrom.FindChild("DailyContents_label")).gameObject);
		// Concatenating with string.Empty turns the object field into a string, and a null field
		// becomes an empty string.
		set_gameobject_text_contents(Item_Text_Object, Reflect.field(e, "taskName") + string.Empty, string.Empty);
		UnityEngine.Transform temp_Item_Pic_Transfrom = temp_Item_Transfrom.FindChild("DailyContents_pic");
		object point = Reflect.field(e, "point");
		// The icon's point record is coerced only when it is not already a DynamicObject.
		if (!(point is haxe.lang.DynamicObject)) point = Boo.Lang.Runtime.RuntimeServices.Coerce(point, typeof(haxe.lang.DynamicObject));
		pic_position_set(temp_Item_Pic_Transfrom, ((haxe.lang.DynamicObject)point));
		ColorTextMain color_text_component = ((ColorTextMain)((temp_Item_Transfrom.FindChild("Daily_left_Taskinfo_ColorFont")).GetComponent("ColorTextMain")));
		string message_string = (Reflect.field(e, "contents") + string.Empty);
		object contents = Reflect.field(e, "contents");
		if (!(contents is string)) contents = Boo.Lang.Runtime.RuntimeServices.Coerce(contents, typeof(string));
		color_text_component.change_text(((string)contents));
		// The one-key button gets the row index, task name and id so that its click handler can
		// tell which task it belongs to.
		UnityEngine.GameObject Daily_left_info_Get_Praise_Btn_O = ((UnityEngine.GameObject)(temp_Item_Transfrom.FindChild("Daily_left_info_One_Key_Btn")).gameObject);
		Daily_Left_Click_Btn live_button_script = ((Daily_Left_Click_Btn)(Daily_left_info_Get_Praise_Btn_O.GetComponent("Daily_Left_Click_Btn")));
		GuiButton gui_button_component = ((GuiButton)Daily_left_info_Get_Praise_Btn_O.GetComponent("GuiButton"));
		live_button_script.sortNum = num;
		live_button_script.DailyName = Reflect.field(e, "taskName") + string.Empty;
		object daily_id = Reflect.field(e, "id");
		if (!(daily_id is string)) daily_id = Boo.Lang.Runtime.RuntimeServices.Coerce(daily_id, typeof(string));
		live_button_script.DailyId = ((string)daily_id);
		UnityEngine.GameObject Daily_left_info_Get_Praise_Btn = ((UnityEngine.GameObject)(temp_Item_Transfrom.FindChild("Daily_left_info_Get_Praise_Btn")).gameObject);
		Daily_Left_Click_Btn button_scripts = ((Daily_Left_Click_Btn)(Daily_left_info_Get_Praise_Btn.GetComponent("Daily_Left_Click_Btn")));
		UnityEngine.Transform Daily_left_info_One_Key_Btn_O = temp_Item_Transfrom.FindChild("Daily_left_info_One_Key_Btn");
		UnityEngine.GameObject Daily_left_info_Get_Praise_Btn_text = ((UnityEngine.GameObject)(Daily_left_info_Get_Praise_Btn.transform.FindChild("Daily_left_info_Get_Praise_Btn_text")).gameObject);
		UnityEngine.GameObject Daily_left_info_Get_Praise_Btn_DoneO = ((UnityEngine.GameObject)(temp_Item_Transfrom.FindChild("DailyContents_done")).gameObject);
		// IN_PROGRESS: the gain button gets the flag-false look at y 0.206483, the done marker
		// goes to y -1000, IsSend becomes false and the one-key button is set to z 2. COMPLETE
		// reverses each of these. Any other state matches neither branch, and the row keeps its
		// earlier positions.
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(e, "state"), "IN_PROGRESS")) {
			Gain_Button_Statu(Daily_left_info_Get_Praise_Btn, Daily_left_info_Get_Praise_Btn_text, false);
			Daily_left_info_Get_Praise_Btn.transform.localPosition = new UnityEngine.Vector3(Daily_left_info_Get_Praise_Btn.transform.localPosition.x, 0.206483f, Daily_left_info_Get_Praise_Btn.transform.localPosition.z);
			Daily_left_info_Get_Praise_Btn_DoneO.transform.localPosition = new UnityEngine.Vector3(Daily_left_info_Get_Praise_Btn_DoneO.transform.localPosition.x, -1000, Daily_left_info_Get_Praise_Btn_DoneO.transform.localPosition.z);
			button_scripts.IsSend = false;
			Daily_left_info_One_Key_Btn_O.transform.localPosition = new UnityEngine.Vector3(Daily_left_info_One_Key_Btn_O.transform.localPosition.x, Daily_left_info_One_Key_Btn_O.transform.localPosition.y, 2);
		} else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(e, "state"), "COMPLETE")) {
			Gain_Button_Statu(Daily_left_info_Get_Praise_Btn, Daily_left_info_Get_Praise_Btn_text, true);
			Daily_left_info_Get_Praise_Btn.transform.localPosition = new UnityEngine.Vector3(Daily_left_info_Get_Praise_Btn.transform.localPosition.x, 0.6262151f, Daily_left_info_Get_Praise_Btn.transform.localPosition.z);
			Daily_left_info_Get_Praise_Btn_DoneO.transform.localPosition = new UnityEngine.Vector3(Daily_left_info_Get_Praise_Btn_DoneO.transform.localPosition.x, 0.05235592f, Daily_left_info_Get_Praise_Btn_DoneO.transform.localPosition.z);
			Daily_left_info_One_Key_Btn_O.transform.localPosition = new UnityEngine.Vector3(Daily_left_info_One_Key_Btn_O.transform.localPosition.x, Daily_left_info_One_Key_Btn_O.transform.localPosition.y, -1000);
			button_scripts.IsSend = true;
		}
		// The index and id are set on the gain button for every state, including states matched by
		// neither branch.
		button_scripts.sortNum = num;
		daily_id = Reflect.field(e, "id");
		if (!(daily_id is string)) daily_id = Boo.Lang.Runtime.RuntimeServices.Coerce(daily_id, typeof(string));
		button_scripts.DailyId = ((string)daily_id);
	}
	/// <summary>
	/// An empty color leaves the material untouched and only the text changes. Set_Item_Data always
	/// passes an empty color.
	/// </summary>
	public virtual void set_gameobject_text_contents (UnityEngine.GameObject obj, string text_s, string color)
	{
		UnityEngine.TextMesh temp_text_component = null;
		temp_text_component = ((UnityEngine.TextMesh)(obj.GetComponent(typeof(UnityEngine.TextMesh))));
		temp_text_component.text = text_s;
		if (color != string.Empty) ((UnityEngine.Component)((UnityEngine.MeshRenderer)obj.GetComponent(typeof(UnityEngine.MeshRenderer)))).renderer.material = CommonJs.get_text_color(color);
	}
	/// <summary>
	/// flag true gives a Yellow text material and SpriteY 455; flag false gives Brown and SpriteY
	/// 111. The call to set_mesh_uv at the end applies the new sprite cell.
	/// </summary>
	public virtual void Gain_Button_Statu (UnityEngine.GameObject obj, UnityEngine.GameObject textObj, bool flag)
	{
		The_2D_Tile_Sprite_MeshUV mesh_component = ((The_2D_Tile_Sprite_MeshUV)obj.GetComponent("The_2D_Tile_Sprite_MeshUV"));
		if (flag) {
			((UnityEngine.Component)((UnityEngine.MeshRenderer)textObj.GetComponent(typeof(UnityEngine.MeshRenderer)))).renderer.material = CommonJs.get_text_color("Yellow");
			((UnityEngine.Component)((UnityEngine.MeshRenderer)obj.GetComponent(typeof(UnityEngine.MeshRenderer)))).renderer.material = button_matrial[1];
			mesh_component.SpriteY = 455;
		} else {
			((UnityEngine.Component)((UnityEngine.MeshRenderer)textObj.GetComponent(typeof(UnityEngine.MeshRenderer)))).renderer.material = CommonJs.get_text_color("Brown");
			((UnityEngine.Component)((UnityEngine.MeshRenderer)obj.GetComponent(typeof(UnityEngine.MeshRenderer)))).renderer.material = button_matrial[1];
			mesh_component.SpriteY = 111;
		}
		mesh_component.set_mesh_uv();
	}
	/// <summary>
	/// true sets local y to 0.4922678 and false sets it to -20; x and z are kept.
	/// </summary>
	public virtual void set_gameobject_show_hide (UnityEngine.GameObject obj, bool flag_s)
	{
		if (flag_s) {
			obj.transform.localPosition = new UnityEngine.Vector3(obj.transform.localPosition.x, 0.4922678f, obj.transform.localPosition.z);
		} else {
			obj.transform.localPosition = new UnityEngine.Vector3(obj.transform.localPosition.x, -20, obj.transform.localPosition.z);
		}
	}
	/// <summary>
	/// Sets the sprite cell from the X and Y fields of p, unboxed as floats; set_mesh_uv must
	/// follow for the change to show.
	/// </summary>
	private void pic_position_set (UnityEngine.Transform obj, haxe.lang.DynamicObject p)
	{
		The_2D_Tile_Sprite_MeshUV mesh_component = ((The_2D_Tile_Sprite_MeshUV)obj.GetComponent("The_2D_Tile_Sprite_MeshUV"));
		mesh_component.SpriteX = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.field(p, "X"));
		mesh_component.SpriteY = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.field(p, "Y"));
		mesh_component.set_mesh_uv();
	}
	/// <summary>
	/// Switches row index to its claimed look: the gain button gets IsSend true and the flag-true
	/// look, the one-key button gets IsSend false and z -1000, and the done marker goes to y
	/// 0.4922678.
	/// </summary>
	public virtual void refresh_onekey_statu (int index, haxe.lang.DynamicObject e)
	{
		UnityEngine.Transform temp_Item_Transfrom = ((UnityEngine.Transform)AllItems[index]);
		ColorTextMain color_text_component = ((ColorTextMain)((temp_Item_Transfrom.FindChild("Daily_left_Taskinfo_ColorFont")).GetComponent("ColorTextMain")));
		string message_string = null;
		message_string = conten;
		if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(e, "Content"), null)) {
			// Example: Content "Win", Current 3 and Total 5 give
			// "<s:0.042><c:ffffff>Win<c:00ff00>(3/5)".
			message_string = "<s:0.042><c:ffffff>" + Reflect.field(e, "Content") + "<c:00ff00>(" + Reflect.field(e, "Current") + "/" + Reflect.field(e, "Total") + ")";
			// The text is stored in conten, and this shared field is overwritten on each refresh.
			conten = message_string;
			color_text_component.change_text(conten);
		}
		UnityEngine.GameObject Daily_left_info_Get_Praise_Btn = ((UnityEngine.GameObject)(temp_Item_Transfrom.FindChild("Daily_left_info_Get_Praise_Btn")).gameObject);
		Daily_Left_Click_Btn button_scripts = ((Daily_Left_Click_Btn)(Daily_left_info_Get_Praise_Btn.GetComponent("Daily_Left_Click_Btn")));
		button_scripts.IsSend = true;
		UnityEngine.GameObject Daily_left_info_Get_Praise_Btn_text = ((UnityEngine.GameObject)(Daily_left_info_Get_Praise_Btn.transform.FindChild("Daily_left_info_Get_Praise_Btn_text")).gameObject);
		UnityEngine.GameObject Daily_left_info_One_Key_Btn_O = ((UnityEngine.GameObject)(temp_Item_Transfrom.FindChild("Daily_left_info_One_Key_Btn")).gameObject);
		Daily_Left_Click_Btn daily_left_components = ((Daily_Left_Click_Btn)(Daily_left_info_One_Key_Btn_O.GetComponent("Daily_Left_Click_Btn")));
		daily_left_components.IsSend = false;
		Gain_Button_Statu(Daily_left_info_Get_Praise_Btn, Daily_left_info_Get_Praise_Btn_text, true);
		Daily_left_info_One_Key_Btn_O.transform.localPosition = new UnityEngine.Vector3(Daily_left_info_One_Key_Btn_O.transform.localPosition.x, Daily_left_info_One_Key_Btn_O.transform.localPosition.y, -1000);
		UnityEngine.GameObject Daily_left_info_Get_Praise_Btn_DoneO = ((UnityEngine.GameObject)(temp_Item_Transfrom.FindChild("DailyContents_done")).gameObject);
		Daily_left_info_Get_Praise_Btn_DoneO.transform.localPosition = new UnityEngine.Vector3(Daily_left_info_Get_Praise_Btn_DoneO.transform.localPosition.x, 0.4922678f, Daily_left_info_Get_Praise_Btn_DoneO.transform.localPosition.z);
	}
	// Main function is no-op for components
	public virtual void Main ()
	{
	}
}
