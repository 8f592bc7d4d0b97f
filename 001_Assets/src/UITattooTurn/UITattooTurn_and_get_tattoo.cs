/*
 * Drives a tattoo turn window from notifications. Init payloads fill the gold, copper, points and
 * tip texts, show or hide the left and right type buttons, pick a sprite region for the turn type
 * and pass each tattoo entry to a Tattoo_turn_set. Start, get and VIP events move that set's
 * turn_now and selection transforms between visible and off-screen heights, and Show/Hide events
 * play window animations and set ClickLayer.NowClickLayer (1 for the turn window, 2 for the get
 * panel above it). Tattoo_turn_click_Tattoo keeps a sample id and index per tattoo and posts a
 * "main_on_event" click on release. Awake must run before any event arrives, because the handlers
 * use the components it caches.
 */
using System;
using Boo.Lang.Runtime;
using haxe.lang;
[System.Serializable]
public class Tattoo_turn_accept : UnityEngine.MonoBehaviour{
public UnityEngine.Transform Tattoo_turn_Get;
/// <summary>
/// Cached in Awake from Tattoo_turn_thing_T; the start and get handlers write its timer, flags and
/// transforms directly.
/// </summary>
private Tattoo_turn_set Tattoo_turn_set_p;
/// <summary>
/// Awake reads indices 0 to 2, so this needs at least three elements.
/// </summary>
public UnityEngine.Transform[] select_s;
public UnityEngine.Transform Gold_T;
public UnityEngine.Transform Copper_T;
private Common_Param_function My_Common;
public UnityEngine.Transform Tattoo_turn_type;
public UnityEngine.Transform Tattoo_turn_thing_T;
private UnityEngine.TextMesh gold_text;
private UnityEngine.TextMesh copper_text;
/// <summary>
/// Set_Type_Turn only ever uses element 0.
/// </summary>
public UnityEngine.Material[] Tyepe_Matri;
	public virtual void  Awake (){
		// Each of the three observer names matches a handler method below.
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxTattooTurnAccept");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxTattooTurnShowClose");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxTattooGetShowClose");
		Tattoo_turn_set_p = ((Tattoo_turn_set) (Tattoo_turn_thing_T.GetComponent("Tattoo_turn_set")) );
		My_Common = Common_Param_function.Instance();
		gold_text = ((UnityEngine.TextMesh) (Gold_T.GetComponent(typeof(UnityEngine.TextMesh))) );
		copper_text = ((UnityEngine.TextMesh) (Copper_T.GetComponent(typeof(UnityEngine.TextMesh))) );
		{
			// Drops the first three select_s entries to local y -20 and keeps their x and z.
			int index = 0;
			while ((index < 3)) {
				int i = index++;
				((UnityEngine.Component) (select_s[i]) ).transform.localPosition = new UnityEngine.Vector3((((UnityEngine.Component) (select_s[i]) ).transform.localPosition.x), ((float)(-20)), (((UnityEngine.Component) (select_s[i]) ).transform.localPosition.z));
			}
		}
	}
	/// <summary>
	/// Branches on EventThingsName. A name matching none of the five cases is ignored.
	/// </summary>
	new public virtual  void  on_HxTattooTurnAccept (Notification e){
		if ((RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "TattooInit"))) {
			HxTattooInit(((DynamicObject) (Reflect.field(e.data, "EventParam"))) );
		}
		else if ((RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "TattooStart"))) {
			// Index and Type are copied only when EventParam is truthy. Index is optional, so an
			// absent Index leaves the previous trunLastNum in place.
			if ((RuntimeServices.ToBool(Reflect.field(e.data, "EventParam")))) {
				if ((Reflect.field(Reflect.field(e.data, "EventParam"), "Index") != null)) {
					Tattoo_turn_set_p.trunLastNum = RuntimeServices.UnboxInt32(Reflect.field(Reflect.field(e.data, "EventParam"), "Index"));
				}
				Tattoo_turn_set_p.trunType = ((string) (Reflect.field(Reflect.field(e.data, "EventParam"), "Type")) );
			}
			// Resets the timer and starts selection, then raises turn_now to world y 2.314373 so
			// it is visible.
			Tattoo_turn_set_p.time_s = 0;
			Tattoo_turn_set_p.select_start = true;
			Tattoo_turn_set_p.turn_now.position = new UnityEngine.Vector3((Tattoo_turn_set_p.turn_now.position.x), 2.314373f, (Tattoo_turn_set_p.turn_now.position.z));
		}
		else if ((RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "TattooGet"))) {
			HxTattooGetInit(((DynamicObject) (Reflect.field(e.data, "EventParam"))) );
		}
		else if ((RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "RefreshOwns"))) {
			// Adding string.Empty turns the boxed value into text, e.g. Gold 150 becomes "150".
			gold_text.text = RuntimeServices.op_Addition(Reflect.field(Reflect.field(e.data, "EventParam"), "Gold"), string.Empty);
			copper_text.text = RuntimeServices.op_Addition(Reflect.field(Reflect.field(e.data, "EventParam"), "Copper"), string.Empty);
			ColorTextMain com_1 = ((ColorTextMain) (((UnityEngine.Component) (transform.Find("Tattoo_turn_Own_Scores")) ).GetComponent("ColorTextMain")) );
			com_1.change_text(((string) (Reflect.field(Reflect.field(e.data, "EventParam"), "Points")) ));
		}
		else if ((RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "IsVIP"))) {
			// VIP lowers turn_now to y -20, the same height the get panel's Hide uses.
			Tattoo_turn_set_p.turn_now.position = new UnityEngine.Vector3((Tattoo_turn_set_p.turn_now.position.x), ((float)(-20)), (Tattoo_turn_set_p.turn_now.position.z));
		}
	}
	new public virtual  void  on_HxTattooTurnShowClose (Notification e){
		if ((RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "Show"))) {
			// Layer 1 marks the turn window as the active click layer.
			ClickLayer.NowClickLayer = 1;
			animation.Play("Windows_Show");
		}
		else if ((RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "Hide"))) {
			animation.Play("Windows_Hide");
			ClickLayer.NowClickLayer = 0;
			// Tattoos are cleared through the set before the whole parent object is destroyed
			// immediately.
			Tattoo_turn_set_p.Deleate_AllTattoo();
			UnityEngine.Object.DestroyImmediate(transform.parent.gameObject);
		}
	}
	new public virtual  void  on_HxTattooGetShowClose (Notification e){
		if ((RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "Show"))) {
			ClickLayer.NowClickLayer = 2;
			((UnityEngine.Component) (Tattoo_turn_Get) ).animation.Play("Windows_Show");
		}
		else if ((RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "Hide"))) {
			Tattoo_turn_set_p.turn_now.position = new UnityEngine.Vector3((Tattoo_turn_set_p.turn_now.position.x), ((float)(-20)), (Tattoo_turn_set_p.turn_now.position.z));
			ClickLayer.NowClickLayer = 1;
			((UnityEngine.Component) (Tattoo_turn_Get) ).animation.Play("Windows_Hide");
		}
	}
	/// <summary>
	/// Always resets the set's final position to 0 first. With flag true the right button goes to y
	/// -1.752236 and any other name to -1.15634. With flag false the named button goes to -30.
	/// </summary>
	new public virtual  void  Set_Btn_Left_Right (string  name, bool  flag){
		Tattoo_turn_set_p.setFinalPosition(0);
		if ((flag)) {
			if ((name == "Tattoo_turn_type_right_btn")) {
				UnityEngine.Transform btn = Tattoo_turn_type.FindChild(name);
				btn.localPosition = new UnityEngine.Vector3((btn.localPosition.x), -1.752236f, (btn.localPosition.z));
			}
			else {
				UnityEngine.Transform btn = Tattoo_turn_type.FindChild(name);
				btn.localPosition = new UnityEngine.Vector3((btn.localPosition.x), -1.15634f, (btn.localPosition.z));
			}
		}
		else {
			UnityEngine.Transform btn = Tattoo_turn_type.FindChild(name);
			btn.localPosition = new UnityEngine.Vector3((btn.localPosition.x), -30.0f, (btn.localPosition.z));
		}
	}
	/// <summary>
	/// Resets the type button to material 0, then points its sprite at the region for the type,
	/// e.g. "NITIAN" gives (556, 819). An unknown type keeps the previous SpriteX/SpriteY, but
	/// set_mesh_uv is still applied.
	/// </summary>
	new public virtual  void  Set_Type_Turn (string  Type){
		UnityEngine.Transform Temp = Tattoo_turn_type.FindChild("Tattoo_turn_type_btn");
		The_2D_Tile_Sprite_MeshUV form = ((The_2D_Tile_Sprite_MeshUV) (Temp.GetComponent("The_2D_Tile_Sprite_MeshUV")) );
		Temp.renderer.material = Tyepe_Matri[0];
		{
			string turnType = Type;
			if ((turnType == "PUTONG")) {
				form.SpriteX = 14;
				form.SpriteY = 821;
			}
			else if ((turnType == "JINGZHI")) {
				form.SpriteX = 158;
				form.SpriteY = 821;
			}
			else if ((turnType == "ZHUOYUE")) {
				form.SpriteX = 412;
				form.SpriteY = 819;
			}
			else if ((turnType == "NITIAN")) {
				form.SpriteX = 556;
				form.SpriteY = 819;
			}
			else if ((turnType == "CHUANSHUO")) {
				form.SpriteX = 701;
				form.SpriteY = 821;
			}
			else if ((turnType == "YAOTIAN")) {
				form.SpriteX = 846;
				form.SpriteY = 819;
			}
		}
		form.set_mesh_uv();
	}
	/// <summary>
	/// Expects RouletteTips, Own (Gold, Copper, Points), Take, LeftBtn, RightBtn, Type and a Tattoo
	/// array in the payload.
	/// </summary>
	new public virtual  void  HxTattooInit (DynamicObject _v){
		ColorTextMain com = null;
		// Moves Tattoo_turn_2 to local y -10 and keeps its x and z.
		transform.Find("Tattoo_turn_2").transform.localPosition = new UnityEngine.Vector3(((UnityEngine.Component) (transform.Find("Tattoo_turn_2")) ).transform.localPosition.x, ((float)(-10)), ((UnityEngine.Component) (transform.Find("Tattoo_turn_2")) ).transform.localPosition.z);
		com = ((ColorTextMain) (((UnityEngine.Component) (transform.Find("Tattoo_turn_RouletteTips")) ).GetComponent("ColorTextMain")) );
		com.change_text(((string) (Reflect.field(_v, "RouletteTips")) ));
		gold_text.text = RuntimeServices.op_Addition(Reflect.field(Reflect.field(_v, "Own"), "Gold"), string.Empty);
		copper_text.text = RuntimeServices.op_Addition(Reflect.field(Reflect.field(_v, "Own"), "Copper"), string.Empty);
		ColorTextMain com_1 = ((ColorTextMain) (((UnityEngine.Component) (transform.Find("Tattoo_turn_Own_Scores")) ).GetComponent("ColorTextMain")) );
		com_1.change_text(((string) (Reflect.field(Reflect.field(_v, "Own"), "Points")) ));
		com = ((ColorTextMain) (((UnityEngine.Component) (transform.Find("Tattoo_turn_Take")) ).GetComponent("ColorTextMain")) );
		com.change_text(((string) (Reflect.field(_v, "Take")) ));
		// The left button is set before the right one, and each call resets the final position
		// again.
		Set_Btn_Left_Right("Tattoo_turn_type_left_btn", RuntimeServices.UnboxBoolean(Reflect.field(_v, "LeftBtn")));
		Set_Btn_Left_Right("Tattoo_turn_type_right_btn", RuntimeServices.UnboxBoolean(Reflect.field(_v, "RightBtn")));
		Set_Type_Turn(((string) (Reflect.field(_v, "Type")) ));
		{
			// Each entry goes to the set with its position, so three entries give HxTattooTurnInit
			// calls for indices 0, 1 and 2.
			object tattoos = Reflect.field(_v, "Tattoo");
			int index = 0;
			while ((index < HxArray.getLength(((Array) (tattoos) )))) {
				int i = index++;
				Tattoo_turn_set_p.HxTattooTurnInit(i, ((DynamicObject) (HxArray.getChildByIndex(((Array) (tattoos) ), i))) );
			}
		}
	}
	/// <summary>
	/// Only the "Many" type is handled; any other Type leaves the window unchanged.
	/// </summary>
	new public virtual  void  HxTattooGetInit (DynamicObject _v){
		if ((RuntimeServices.EqualityOperator(Reflect.field(_v, "Type"), "Many"))) {
			Tattoo_turn_set_p.time_s = 0;
			// Stops the selection run started by TattooStart and parks Tattoo_turn_select at world
			// y -10 before the description is shown.
			Tattoo_turn_set_p.select_start = false;
			Tattoo_turn_set_p.Tattoo_turn_select.position = new UnityEngine.Vector3((Tattoo_turn_set_p.Tattoo_turn_select.position.x), ((float)(-10)), (Tattoo_turn_set_p.Tattoo_turn_select.position.z));
			((ColorTextMain) (((UnityEngine.Component) (Tattoo_turn_Get.FindChild("Tattoo_turn_Get_Txt")) ).GetComponent("ColorTextMain")) ).change_text(((string) (Reflect.field(_v, "Desc")) ));
		}
	}
	new public virtual  void  Main (){}
}

[System.Serializable]
public class Tattoo_turn_click_Tattoo : UnityEngine.MonoBehaviour{
/// <summary>
/// Built by set_Prop_param and sent as the click payload.
/// </summary>
private DynamicObject p;
	/// <summary>
	/// A new object is made on every call, so a payload already posted is not changed by a later
	/// call.
	/// </summary>
	new public virtual  void  set_Prop_param (string  _id, int  _index){
		p = new DynamicObject();
		Reflect.setField(p, "SampleId", _id);
		Reflect.setField(p, "Index", _index);
	}
	new public virtual  void  on_release (){
		// An index of -1 suppresses the click event.
		if ((RuntimeServices.EqualityOperator(Reflect.field(p, "Index"), -1) == false)) {
			DynamicObject e = new DynamicObject();
			Reflect.setField(e, "EventType", "click");
			Reflect.setField(e, "EventNode", "Tattoo");
			Reflect.setField(e, "EventFrom", "UITattooTurn");
			Reflect.setField(e, "EventThingsName", "TattooClick");
			// The stored object itself is posted, carrying SampleId and Index.
			Reflect.setField(e, "EventParam", p);
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", e);
		}
	}
	new public virtual  void  Main (){}
}
