/*
 * Lays out a scrolling grid of tattoo slots and fills each slot from data records.
 * HxTattooFrame_Create_all_Prop instantiates the Tattoo_Pic prefab into 4-column, 5-row pages
 * below StartPoint and tells the page dragger how many pages exist. HxTattooFrame_ALL_Trun then
 * writes one record's sprite, level, name, count, activation tag and selection frames into the
 * slot at a given index, or blanks the slot. HxTattooSelectFrame shows or hides one named marker
 * on a slot. Slots are looked up by their index in AllTattoo, so indexes must stay below its
 * Count.
 */
using System;
using System.Collections;
[Serializable]
public class Tatoo_frame_cut_set : UnityEngine.MonoBehaviour
{
	public Tatoo_frame_cut_set()
	{}
	
	/// <summary>
	/// Layout constants: horizontal step between columns, vertical step between rows, height of one
	/// page, and 20 slots per page (4 columns by 5 rows).
	/// </summary>
	[NonSerialized]
	private static float V_length = 0.76F;
	[NonSerialized]
	private static float H_length = 0.76F;
	[NonSerialized]
	private static float page_length = 3.8045F;
	[NonSerialized]
	private static int page_num = 8;
	[NonSerialized]
	private static int page_has_num = 20;
	
	/// <summary>
	/// AllTattoo is created here, so every other method needs Awake to have run first. Trans_btn is
	/// found by object name and must exist in the scene.
	/// </summary>
	public virtual void Awake()
	{
		this.AllTattoo = new System.Collections.ArrayList();
		this.my_Common = Common_Param_function.Instance();
		this.Trans_btn = ((Tattoo_frame_Trans_Button_Down_RT)(UnityEngine.GameObject.Find("Tattoo_frame_trans_button").GetComponent("Tattoo_frame_Trans_Button_Down_RT")));
	}
	
	/// <summary>
	/// init_page_info takes the total page count first and the current page second, which is the
	/// reverse of this method's own parameters.
	/// </summary>
	private void Set_page_num(int nowNUm, int allNum)
	{
		Page_Drag_New page_Drag_New = ((Page_Drag_New)(UnityEngine.GameObject.Find("Tattoo_frame_cut_bg").GetComponent("Page_Drag_New")));
		page_Drag_New.init_page_info(allNum, nowNUm, page_length);
	}
	
	/// <summary>
	/// Builds enough slots for p_n pages and starts the dragger at page 1.
	/// </summary>
	public virtual void HxTattooFrame_Create_all_Prop(int p_n)
	{
		Set_page_num(1, p_n);
		
		// The loop starts at the current Count, so a repeat call only adds the slots still
		// missing, and a smaller p_n removes none.
		for (int i = this.AllTattoo.Count; i < p_n * page_has_num; i++)
		{
			UnityEngine.Vector3 _v = new UnityEngine.Vector3();
			// Slot i sits on page i / 20, column i % 20 % 4 and row i % 20 / 4. For i = 27 that is
			// page 1, column 3, row 1, so x = start + 3 × 0.76 = start + 2.28 and y = start +
			// 3.8045 + 0.76.
			_v.x = this.StartPoint.transform.position.x + (i % page_has_num % 4) * V_length;
			_v.y = this.StartPoint.transform.position.y + (i / page_has_num) * page_length + (i % page_has_num / 4) * H_length;
			_v.z = this.StartPoint.transform.position.z;
			UnityEngine.Transform _t = (UnityEngine.Transform)(UnityEngine.Transform)UnityEngine.Object.Instantiate(this.Tattoo_Pic, _v, UnityEngine.Quaternion.identity) as UnityEngine.Transform;
			_t.parent = this.gameObject.transform;
			Button_Move_New _cfbm = ((Button_Move_New)_t.Find("Tattoo_Pic_button1").GetComponent("Button_Move_New"));
			// Each slot's drag handler is given this object's parent.
			_cfbm.set_drag_back(this.transform.parent.gameObject);
			(_t.gameObject as UnityEngine.GameObject).name = ("Tattoo_Pic" + i);
			
			this.AllTattoo.Add(_t);
		}
		
		// Holds the slot count as it stood after the last build.
		this.arry_count = this.AllTattoo.Count;
	}
	
	/// <summary>
	/// Fills slot num from record _v when flag is true, or blanks it when flag is false. In the
	/// blank case only the sprite X and Y are read, and they come from n_v.
	/// </summary>
	public virtual void HxTattooFrame_ALL_Trun(int num, haxe.lang.DynamicObject _v, haxe.lang.DynamicObject n_v, bool flag)
	{
		UnityEngine.Transform _t = this.AllTattoo[num] as UnityEngine.Transform;
		UnityEngine.Transform _all = ((UnityEngine.Transform)_t.FindChild("Tattoo_Pic_button"));
		UnityEngine.Transform _tb = ((UnityEngine.Transform)_t.FindChild("Tattoo_Pic_button1"));
		The_2D_Tile_Sprite_MeshUV _Sp = ((The_2D_Tile_Sprite_MeshUV)_all.GetComponent("The_2D_Tile_Sprite_MeshUV"));
		UnityEngine.TextMesh _mb = (UnityEngine.TextMesh)null;
		Button_Move_New _cfbmn = ((Button_Move_New)_tb.GetComponent("Button_Move_New"));
		Common_frame_Button_Down_RT _cfbds = ((Common_frame_Button_Down_RT)_tb.GetComponent("Common_frame_Button_Down_RT"));
		// This drag setting is not final, because the HxTattooSelectFrame call for
		// "Tattoo_Pic_frame" below sets BtnCanDrag again.
		_cfbmn.BtnCanDrag = flag;
		// Filling any slot resets the shared conversion toggle that
		// Tattoo_frame_Trans_Button_Down_RT flips.
		Tattoo_frame_Trans_Button_Down_RT.can_trans = false;
		UnityEngine.Transform _test = (UnityEngine.Transform)null;
		
		if (flag)
		{
			// The record's Map entry supplies the X and Y values for the tile sprite. set_mesh_uv
			// applies them to the mesh.
			haxe.lang.DynamicObject _v_m = ((haxe.lang.DynamicObject)Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect.field(_v, "Map"), typeof(haxe.lang.DynamicObject)));
			_Sp.SpriteX = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.field(_v_m, "X"));
			_Sp.SpriteY = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.field(_v_m, "Y"));
			_Sp.set_mesh_uv();
			_test = (UnityEngine.Transform)_all.FindChild("Tattoo_Pic_level");
			_mb = (UnityEngine.TextMesh)((UnityEngine.TextMesh)_test.GetComponent(typeof(UnityEngine.TextMesh)));
			
			// If Level is set, the label is placed at its normal local y with the value. Otherwise
			// the label is cleared and moved to local y -30.
			if (Boo.Lang.Runtime.RuntimeServices.ToBool(Reflect.field(_v, "Level")))
			{
				float _v_y;
				UnityEngine.Vector3 _v_d;
				_v_d = _test.localPosition;
				_v_y = 0.7678706F;
				_v_d.y = _v_y;
				UnityEngine.Vector3 _v_d_x;
				_test.localPosition = _v_d_x = _v_d;
				_mb.text = "" + Reflect.field(_v, "Level");
			}
			else
			{
				_mb.text = (string.Empty);
				float _v_d_y_d;
				UnityEngine.Vector3 _v_d_y_d_d;
				_v_d_y_d_d = _test.localPosition;
				_v_d_y_d = (-30.0F);
				_v_d_y_d_d.y = _v_d_y_d;
				UnityEngine.Vector3 _v_d_y_d_d_x;
				_test.localPosition = _v_d_y_d_d_x = _v_d_y_d_d;
			}

			
			_test = (UnityEngine.Transform)_all.FindChild("Tattoo_Pic_name");
			_mb = (UnityEngine.TextMesh)((UnityEngine.TextMesh)_test.GetComponent(typeof(UnityEngine.TextMesh)));
			
			if (Boo.Lang.Runtime.RuntimeServices.ToBool(Reflect.field(_v, "Name")))
			{
				_mb.text = ("" + Reflect.field(_v, "Name"));
				UnityEngine.Renderer _nmr = ((UnityEngine.MeshRenderer)((UnityEngine.MeshRenderer)_test.GetComponent(typeof(UnityEngine.MeshRenderer)))).renderer;
				Common_Param_function _p = this.my_Common;
				haxe.lang.DynamicObject _p_m = _v;
				// The name text gets a material chosen from the record's Quality string.
				_nmr.material = _p.get_text_color(((string)Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect.field(_p_m, "Quality"), typeof(string))));
			}
			else
			{
				_mb.text = (string.Empty);
			}
			
			
			_test = (UnityEngine.Transform)_all.FindChild("Tattoo_Pic_num");
			_mb = (UnityEngine.TextMesh)((UnityEngine.TextMesh)_test.GetComponent(typeof(UnityEngine.TextMesh)));
			
			if (Boo.Lang.Runtime.RuntimeServices.ToBool(Reflect.field(_v, "Num")))
			{
				float _v_d_y;
				UnityEngine.Vector3 _v_d_y_d;
				_v_d_y_d = _test.localPosition;
				_v_d_y = 0.02242119F;
				_v_d_y_d.y = _v_d_y;
				UnityEngine.Vector3 _v_d_y_d_x;
				_test.localPosition = _v_d_y_d_x = _v_d_y_d;
				// The count shows as "X" followed by the number, for example "X3".
				_mb.text = "X" + Reflect.field(_v, "Num");
			}
			else
			{
				_mb.text = (string.Empty);
				float _v_d_y_d_m;
				UnityEngine.Vector3 _v_d_y_d_m_d;
				_v_d_y_d_m_d = _test.localPosition;
				_v_d_y_d_m = (-30.0F);
				_v_d_y_d_m_d.y = _v_d_y_d_m;
				UnityEngine.Vector3 _v_d_y_d_m_d_x;
				_test.localPosition = _v_d_y_d_m_d_x = _v_d_y_d_m_d;
			}

			
			_test = (UnityEngine.Transform)_all.FindChild("Tattoo_frame_activate_tag");
			
			// The activation tag sits at local y 0 when Activate holds, and at -30 otherwise.
			if (Boo.Lang.Runtime.RuntimeServices.ToBool(Reflect.field(_v, "Activate")))
			{
				float _v_d_y_d_m_f_p;
				UnityEngine.Vector3 _v_d_y_d_m_f_p_d;
				_v_d_y_d_m_f_p_d = _test.localPosition;
				_v_d_y_d_m_f_p = 0;
				_v_d_y_d_m_f_p_d.y = _v_d_y_d_m_f_p;
				UnityEngine.Vector3 _v_d_y_d_m_f_p_d_x;
				_test.localPosition = _v_d_y_d_m_f_p_d_x = _v_d_y_d_m_f_p_d;
			}
			else
			{
				float _v_d_y_d_m_f_p_f_n;
				UnityEngine.Vector3 _v_d_y_d_m_f_p_f_n_d;
				_v_d_y_d_m_f_p_f_n_d = _test.localPosition;
				_v_d_y_d_m_f_p_f_n = (-30.0F);
				_v_d_y_d_m_f_p_f_n_d.y = _v_d_y_d_m_f_p_f_n;
				UnityEngine.Vector3 _v_d_y_d_m_f_p_f_n_d_x;
				_test.localPosition = _v_d_y_d_m_f_p_f_n_d_x = _v_d_y_d_m_f_p_f_n_d;
			}

			
			// Both markers follow TurnStatus. The "Tattoo_Pic_frame" call also sets drag to the
			// opposite of TurnStatus, which overrides the value set above.
			HxTattooSelectFrame(num, "Tattoo_Pic_frame", Boo.Lang.Runtime.RuntimeServices.UnboxBoolean(Reflect.field(_v, "TurnStatus")));
			HxTattooSelectFrame(num, "Tattoo_Pic_Select", Boo.Lang.Runtime.RuntimeServices.UnboxBoolean(Reflect.field(_v, "TurnStatus")));
			_cfbds.wear_f = Boo.Lang.Runtime.RuntimeServices.UnboxBoolean(Reflect.field(_v, "WearAble"));
			Common_frame_Button_Down_RT _cfbds_s_p = _cfbds;
			haxe.lang.DynamicObject _cfbds_s_p_m = _v;
			// The button receives the record's SampleId and Index. The empty branch passes an
			// empty string and -1 instead.
			_cfbds_s_p.set_Prop_param(((string)Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect.field(_cfbds_s_p_m, "SampleId"), typeof(string))), Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(_v, "Index")));
		}
		else
		{
			// Clears the level, name and count labels, parks the level, count and tag objects at y
			// -30, and hides both markers.
			_Sp.SpriteX = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.field(n_v, "X"));
			_Sp.SpriteY = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.field(n_v, "Y"));
			_Sp.set_mesh_uv();
			_test = (UnityEngine.Transform)_all.FindChild("Tattoo_Pic_level");
			_mb = (UnityEngine.TextMesh)((UnityEngine.TextMesh)_test.GetComponent(typeof(UnityEngine.TextMesh)));
			float _v_n_d;
			UnityEngine.Vector3 _v_n_d_d;
			_v_n_d_d = _test.localPosition;
			_v_n_d = (-30.0F);
			_v_n_d_d.y = _v_n_d;
			UnityEngine.Vector3 _v_n_d_d_d;
			_test.localPosition = _v_n_d_d_d = _v_n_d_d;
			_mb.text = (string.Empty);
			_mb = (UnityEngine.TextMesh)((UnityEngine.TextMesh)((UnityEngine.Transform)_all.FindChild("Tattoo_Pic_name")).GetComponent(typeof(UnityEngine.TextMesh)));
			_mb.text = (string.Empty);
			_test = (UnityEngine.Transform)_all.FindChild("Tattoo_Pic_num");
			_mb = (UnityEngine.TextMesh)((UnityEngine.TextMesh)_test.GetComponent(typeof(UnityEngine.TextMesh)));
			float _v_n_d_m;
			UnityEngine.Vector3 _v_n_d_m_d;
			_v_n_d_m_d = _test.localPosition;
			_v_n_d_m = (-30.0F);
			_v_n_d_m_d.y = _v_n_d_m;
			UnityEngine.Vector3 _v_n_d_m_d_d;
			_test.localPosition = _v_n_d_m_d_d = _v_n_d_m_d;
			_mb.text = (string.Empty);
			_test = (UnityEngine.Transform)_all.FindChild("Tattoo_frame_activate_tag");
			float _v_n_f_n;
			UnityEngine.Vector3 _v_n_f_n_d;
			_v_n_f_n_d = _test.localPosition;
			_v_n_f_n = (-30.0F);
			_v_n_f_n_d.y = _v_n_f_n;
			UnityEngine.Vector3 _v_n_f_n_d_d;
			_test.localPosition = _v_n_f_n_d_d = _v_n_f_n_d;
			// Because HxTattooSelectFrame is called with false for the frame, an emptied slot ends
			// up draggable.
			HxTattooSelectFrame(num, "Tattoo_Pic_frame", false);
			HxTattooSelectFrame(num, "Tattoo_Pic_Select", false);
			_cfbds.wear_f = false;
			_cfbds.set_Prop_param(string.Empty, -1);
		}

	}
	
	/// <summary>
	/// Applies one marker state to slots 0 to num-1. num must not exceed AllTattoo.Count.
	/// </summary>
	public virtual void HxTattooSelectFrame_All(int num, string name_s, bool flag)
	{
		for (int i = 0; i < num; i++)
		{
			HxTattooSelectFrame(i, name_s, flag);
		}
		
	}
	
	/// <summary>
	/// Moves the child called name_s of slot num to local y 0.4891882 when flag is true, and to 20
	/// when it is false.
	/// </summary>
	public virtual void HxTattooSelectFrame(int num, string name_s, bool flag)
	{
		UnityEngine.Transform _t = this.AllTattoo[num] as UnityEngine.Transform;
		UnityEngine.Transform _all = ((UnityEngine.Transform)_t.FindChild("Tattoo_Pic_button"));
		UnityEngine.Transform _tb = ((UnityEngine.Transform)_t.FindChild("Tattoo_Pic_button1"));
		UnityEngine.Transform _F_d = (UnityEngine.Transform)_all.FindChild(name_s);
		
		// Only the frame marker controls dragging, so a slot whose frame is shown cannot be
		// dragged.
		if (name_s == "Tattoo_Pic_frame")
		{
			Button_Move_New _cfbmn = ((Button_Move_New)_tb.GetComponent("Button_Move_New"));
			
			if (flag)
			{
				_cfbmn.BtnCanDrag = false;
			}
			else
			{
				_cfbmn.BtnCanDrag = true;
			}

		}

		
		if (flag)
		{
			float _F_d_y;
			UnityEngine.Vector3 _F_d_y_d;
			_F_d_y_d = _F_d.localPosition;
			_F_d_y = 0.4891882F;
			_F_d_y_d.y = _F_d_y;
			UnityEngine.Vector3 _F_d_y_d_d;
			_F_d.localPosition = _F_d_y_d_d = _F_d_y_d;
		}
		else
		{
			float _F_d_d_n_f_n;
			UnityEngine.Vector3 _F_d_d_n_f_n_d;
			_F_d_d_n_f_n_d = _F_d.localPosition;
			_F_d_d_n_f_n = 20;
			_F_d_d_n_f_n_d.y = _F_d_d_n_f_n;
			UnityEngine.Vector3 _F_d_d_n_f_n_d_d;
			_F_d.localPosition = _F_d_d_n_f_n_d_d = _F_d_d_n_f_n_d;
		}

	}
	
	/// <summary>
	/// Sets the select marker of the slot named by Index. It then sets the conversion button label:
	/// one string when ChangeNum is not 0, another when it is 0.
	/// </summary>
	public virtual void HxTattooFrameAccept_select(haxe.lang.DynamicObject _v)
	{
		HxTattooSelectFrame(Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(_v, "Index")), "Tattoo_Pic_Select", Boo.Lang.Runtime.RuntimeServices.UnboxBoolean(Reflect.field(_v, "TurnStatus")));
		
		if (!(Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(_v, "ChangeNum"), 0)))
		{
			this.Trans_btn.trans_string_set("确认转换");
		}
		else
		{
			this.Trans_btn.trans_string_set("取消转换");
		}

	}
	
	/// <summary>
	/// DestroyImmediate removes each slot object at once. Clearing the list afterwards lets the
	/// next build restart from index 0.
	/// </summary>
	public virtual void Deleate_AllTattoo()
	{
		UnityEngine.Transform _all = (UnityEngine.Transform)null;
		
		for (int i = 0; i < this.AllTattoo.Count; i++)
		{
			_all = this.AllTattoo[i] as UnityEngine.Transform;
			UnityEngine.Object.DestroyImmediate(_all.gameObject);
		}
		
		this.AllTattoo.Clear();
	}
	
	/// <summary>
	/// Slot root transforms in index order.
	/// </summary>
	private System.Collections.ArrayList AllTattoo;
	private Common_Param_function my_Common;
	/// <summary>
	/// Tattoo_Pic is the prefab cloned for each slot, and StartPoint is the position of slot 0.
	/// </summary>
	public UnityEngine.Transform Tattoo_Pic;
	public UnityEngine.Transform StartPoint;
	private Tattoo_frame_Trans_Button_Down_RT Trans_btn;
	public int arry_count;
	private UnityEngine.GameObject my_Common_frame_cut;
}
