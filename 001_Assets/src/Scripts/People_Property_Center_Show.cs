/*
 * Fills the hero property panel from a notification payload. on_HxShow_People_Property_Center
 * reads the hero's fields from EventParam and writes the level, profession, qualification,
 * strength and name texts directly. It broadcasts the other stats as numbered change_text_by_bin
 * messages and sizes four qualification bars through set_progess. Awake must run before any show
 * notification, because it caches the Common_Param_function component, the quality-upgrade
 * button's Y and the title slots under Title_Root_Obj. on_HxPeopleProperty_Accept only forwards
 * SelectInit events as on_HxPeoplePropertyPeople with the same data.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using haxe.lang;

[Serializable]
public class People_Property_Center_Show : MonoBehaviour
{
	public string HeroID;

	public GameObject Title_Root_Obj;

	public GameObject RightObj;

	private Common_Param_function Common_def;

	/// <summary>
	/// Captured once in Awake. Its y is the height the enhance-qualification button is restored to
	/// when ShowQualityBtn is true.
	/// </summary>
	private Vector3 QualityUpGradeOrginPos;

	private GameObject Role_Obj;

	private GameObject Game_People_Common_Obj;

	private Transform HeroTitleNoneSelect;

	/// <summary>
	/// Exactly three title slots, filled by the show handler's fixed loop of three. Titles after
	/// the third in HeroTitleList are never displayed.
	/// </summary>
	private Transform[] TitleObj;

	private Vector3 TitleOrginShowPos;

	/// <summary>
	/// X scale a qualification bar gets at ratio 1. A ratio of 0.5 gives 0.7175.
	/// </summary>
	private float totalNums;

	/// <summary>
	/// Sprite width a qualification bar gets at ratio 1. A ratio of 0.5 gives 95.5.
	/// </summary>
	private float progessWidth;

	public People_Property_Center_Show()
	{
		this.TitleObj = new Transform[3];
		this.totalNums = 1.435f;
		this.progessWidth = 191f;
	}

	public virtual void Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxPeopleProperty_Accept");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxShow_People_Property_Center");
		// Needs an object tagged Common that carries Common_Param_function. Without it
		// FindGameObjectWithTag returns null and this line throws, leaving the later Awake lookups
		// unset.
		this.Common_def = (Common_Param_function)GameObject.FindGameObjectWithTag("Common").GetComponent("Common_Param_function");
		this.QualityUpGradeOrginPos = this.RightObj.transform.Find("People_Property_Center_Enhance_Qualification").position;
		this.TitleObj[0] = this.Title_Root_Obj.transform.Find("TitleObj1");
		this.TitleObj[1] = this.Title_Root_Obj.transform.Find("TitleObj2");
		this.TitleObj[2] = this.Title_Root_Obj.transform.Find("TitleObj3");
		this.HeroTitleNoneSelect = this.Title_Root_Obj.transform.Find("TitleObjNone");
		this.TitleOrginShowPos = this.Title_Root_Obj.transform.localPosition;
	}

	public virtual void on_HxPeopleProperty_Accept(Notification e)
	{
		object thingsName = Reflect.field(e.data, "EventThingsName");
		// Every other EventThingsName arriving on this channel is ignored here.
		if (RuntimeServices.EqualityOperator(thingsName, "SelectInit"))
		{
			NotificationCenter.DefaultCenter().PostNotification(this, "on_HxPeoplePropertyPeople", e.data);
		}
	}

	public virtual void on_HxShow_People_Property_Center(Notification e)
	{
		object dataValue = e.data;
		if (!(dataValue is DynamicObject))
		{
			dataValue = RuntimeServices.Coerce(dataValue, typeof(DynamicObject));
		}
		DynamicObject data = (DynamicObject)dataValue;
		object paramValue = Reflect.field(e.data, "EventParam");
		if (!(paramValue is DynamicObject))
		{
			paramValue = RuntimeServices.Coerce(paramValue, typeof(DynamicObject));
		}
		DynamicObject param = (DynamicObject)paramValue;
		// The Game_People_Common object and its Role child are looked up on the first show only
		// and reused afterwards.
		if (this.Game_People_Common_Obj == null)
		{
			this.Game_People_Common_Obj = GameObject.FindWithTag("Game_People_Common");
			this.Role_Obj = this.Game_People_Common_Obj.transform.Find("Role").gameObject;
		}
		// The panel is updated only when the payload carries a non-null Id. Otherwise every text,
		// bar and title keeps its previous state.
		if (!RuntimeServices.EqualityOperator(Reflect.field(param, "Id"), null) && !RuntimeServices.EqualityOperator(param, null))
		{
			object idValue = Reflect.field(param, "Id");
			if (!(idValue is string))
			{
				idValue = RuntimeServices.Coerce(idValue, typeof(string));
			}
			this.HeroID = (string)idValue;
			// ShowQualityBtn chooses between the button's captured height and the parked height
			// used by set_object_show_hide.
			this.set_object_show_hide("People_Property_Center_Enhance_Qualification", RuntimeServices.UnboxBoolean(Reflect.field(param, "ShowQualityBtn")), this.QualityUpGradeOrginPos.y);
			object nickNameValue = Reflect.field(param, "NickName");
			if (!(nickNameValue is string))
			{
				nickNameValue = RuntimeServices.Coerce(nickNameValue, typeof(string));
			}
			string nickName = (string)nickNameValue;
			object titleList = Reflect.field(param, "HeroTitleList");
			object titleArray = titleList;
			if (!(titleList is UnityScript.Lang.Array))
			{
				titleArray = RuntimeServices.Coerce(titleArray, typeof(UnityScript.Lang.Array));
			}
			int titleCount = HxArray.getLength((UnityScript.Lang.Array)titleArray);
			// SelectedIndex 1 means the title page is active. Any other value, including 0, passes
			// false to the title root.
			int selectedIndex = RuntimeServices.UnboxInt32(Reflect.field(param, "SelectedIndex"));
			bool is_title_page = false;
			if (selectedIndex == 1)
			{
				is_title_page = true;
			}
			else
			{
				is_title_page = false;
			}
			this.people_property_set_all_title_show(is_title_page);
			// With two titles, slots 0 and 1 become visible and get their X/Y coordinates, while
			// slot 2's renderer is disabled. With zero titles, all three are hidden.
			for (int i = 0; i < 3; i++)
			{
				if (i < titleCount)
				{
					object titleItems = titleList;
					// The list is coerced to an Array again on every pass, since only the
					// uncoerced titleList is kept.
					if (!(titleList is UnityScript.Lang.Array))
					{
						titleItems = RuntimeServices.Coerce(titleItems, typeof(UnityScript.Lang.Array));
					}
					object titleValue = HxArray.getChildByIndex((UnityScript.Lang.Array)titleItems, i);
					if (!(titleValue is DynamicObject))
					{
						titleValue = RuntimeServices.Coerce(titleValue, typeof(DynamicObject));
					}
					DynamicObject title = (DynamicObject)titleValue;
					this.people_property_set_single_title(i, true, RuntimeServices.UnboxSingle(Reflect.field(title, "X")), RuntimeServices.UnboxSingle(Reflect.field(title, "Y")));
				}
				else
				{
					this.TitleObj[i].renderer.enabled = false;
				}
			}
			// The none-selected marker is visible exactly when HeroTitleList is empty.
			if (titleCount == 0)
			{
				this.show_no_title_selected_bmp(true);
			}
			else
			{
				this.show_no_title_selected_bmp(false);
			}
			object multiLengthValue = Reflect.field(param, "MultiLength");
			if (!(multiLengthValue is string))
			{
				multiLengthValue = RuntimeServices.Coerce(multiLengthValue, typeof(string));
			}
			string multiLengthText = (string)multiLengthValue;
			// MultiLength arrives as a string. The parsed integer is the full-scale value shared
			// by all four qualification bars below.
			int multiLength = UnityBuiltins.parseInt(multiLengthText);
			int level = RuntimeServices.UnboxInt32(Reflect.field(param, "Level"));
			// Each value is sent as a DynamicObject pairing a number in me with a text. Which
			// label a number selects is decided by the receivers of change_text_by_bin on this
			// object and its children.
			DynamicObject levelInfo = new DynamicObject();
			Reflect.setField(levelInfo, "me", 1);
			Reflect.setField(levelInfo, "text", Std.@string(level));
			this.BroadcastMessage("change_text_by_bin", levelInfo);
			// Besides the broadcast, the level is also written directly into the level TextMesh
			// under RightObj.
			Transform levelTransform = this.RightObj.transform.Find("People_Property_Center_Level_Text");
			TextMesh levelText = levelTransform.GetComponent(typeof(TextMesh)) as TextMesh;
			levelText.text = Std.@string(level);
			object careerValue = Reflect.field(param, "Career");
			if (!(careerValue is string))
			{
				careerValue = RuntimeServices.Coerce(careerValue, typeof(string));
			}
			string career = (string)careerValue;
			Transform professionTransform = this.RightObj.transform.Find("People_Property_Center_Profession_Text");
			TextMesh professionText = professionTransform.GetComponent(typeof(TextMesh)) as TextMesh;
			professionText.text = career;
			object qualityValue = Reflect.field(param, "Quality");
			if (!(qualityValue is string))
			{
				qualityValue = RuntimeServices.Coerce(qualityValue, typeof(string));
			}
			string quality = (string)qualityValue;
			DynamicObject qualityInfo = new DynamicObject();
			Reflect.setField(qualityInfo, "me", 3);
			Reflect.setField(qualityInfo, "text", Std.@string(quality));
			this.BroadcastMessage("change_text_by_bin", qualityInfo);
			Transform qualificationTransform = this.RightObj.transform.Find("People_Property_Center_Qualification_Text");
			object colorValue = Reflect.field(param, "Color");
			if (!(colorValue is string))
			{
				colorValue = RuntimeServices.Coerce(colorValue, typeof(string));
			}
			string color = (string)colorValue;
			// The same Color string picks both the material and the displayed text, both through
			// Common_def.
			qualificationTransform.renderer.material = Common_def.get_text_color(color);
			TextMesh qualificationText = qualificationTransform.GetComponent(typeof(TextMesh)) as TextMesh;
			qualificationText.text = Common_def.get_color_chinese_text(color);
			double strength = RuntimeServices.UnboxDouble(Reflect.field(param, "Strength"));
			Transform combatTransform = this.RightObj.transform.Find("People_Property_Center_Combat_Effectiveness_Text");
			TextMesh combatText = combatTransform.GetComponent(typeof(TextMesh)) as TextMesh;
			combatText.text = Std.@string(strength);
			double healthMulti = RuntimeServices.UnboxDouble(Reflect.field(param, "HealthMulti"));
			DynamicObject healthMultiInfo = new DynamicObject();
			Reflect.setField(healthMultiInfo, "me", 5);
			Reflect.setField(healthMultiInfo, "text", Std.@string(healthMulti));
			this.BroadcastMessage("change_text_by_bin", healthMultiInfo);
			// For example, HealthMulti 50 with MultiLength 100 gives ratio 0.5, so the bar's
			// sprite width becomes 95.5 and its x scale 0.7175.
			this.set_progess(healthMulti, (double)multiLength, "People_Property_Center_Life_Qualification");
			double attackMulti = RuntimeServices.UnboxDouble(Reflect.field(param, "AttackMulti"));
			DynamicObject attackMultiInfo = new DynamicObject();
			Reflect.setField(attackMultiInfo, "me", 6);
			Reflect.setField(attackMultiInfo, "text", Std.@string(attackMulti));
			this.BroadcastMessage("change_text_by_bin", attackMultiInfo);
			this.set_progess(attackMulti, (double)multiLength, "People_Property_Center_Attack_Qualification");
			double armorMulti = RuntimeServices.UnboxDouble(Reflect.field(param, "ArmorMulti"));
			DynamicObject armorMultiInfo = new DynamicObject();
			Reflect.setField(armorMultiInfo, "me", 7);
			Reflect.setField(armorMultiInfo, "text", Std.@string(armorMulti));
			this.BroadcastMessage("change_text_by_bin", armorMultiInfo);
			this.set_progess(armorMulti, (double)multiLength, "People_Property_Center_Defense_Qualification");
			double speedMulti = RuntimeServices.UnboxDouble(Reflect.field(param, "SpeedMulti"));
			DynamicObject speedMultiInfo = new DynamicObject();
			Reflect.setField(speedMultiInfo, "me", 8);
			Reflect.setField(speedMultiInfo, "text", Std.@string(speedMulti));
			this.BroadcastMessage("change_text_by_bin", speedMultiInfo);
			this.set_progess(speedMulti, (double)multiLength, "People_Property_Center_Speed_Qualification");
			// The plain stats below are only broadcast with numbers 9 to 16. None of them touches
			// a TextMesh directly.
			float health = RuntimeServices.UnboxSingle(Reflect.field(param, "Health"));
			DynamicObject healthInfo = new DynamicObject();
			Reflect.setField(healthInfo, "me", 9);
			Reflect.setField(healthInfo, "text", Std.@string(health));
			this.BroadcastMessage("change_text_by_bin", healthInfo);
			float attack = RuntimeServices.UnboxSingle(Reflect.field(param, "Attack"));
			DynamicObject attackInfo = new DynamicObject();
			Reflect.setField(attackInfo, "me", 10);
			Reflect.setField(attackInfo, "text", Std.@string(attack));
			this.BroadcastMessage("change_text_by_bin", attackInfo);
			float armor = RuntimeServices.UnboxSingle(Reflect.field(param, "Armor"));
			DynamicObject armorInfo = new DynamicObject();
			Reflect.setField(armorInfo, "me", 11);
			Reflect.setField(armorInfo, "text", Std.@string(armor));
			this.BroadcastMessage("change_text_by_bin", armorInfo);
			float speed = RuntimeServices.UnboxSingle(Reflect.field(param, "Speed"));
			DynamicObject speedInfo = new DynamicObject();
			Reflect.setField(speedInfo, "me", 12);
			Reflect.setField(speedInfo, "text", Std.@string(speed));
			this.BroadcastMessage("change_text_by_bin", speedInfo);
			float accuracy = RuntimeServices.UnboxSingle(Reflect.field(param, "Accuracy"));
			DynamicObject accuracyInfo = new DynamicObject();
			Reflect.setField(accuracyInfo, "me", 13);
			Reflect.setField(accuracyInfo, "text", Std.@string(accuracy));
			this.BroadcastMessage("change_text_by_bin", accuracyInfo);
			float miss = RuntimeServices.UnboxSingle(Reflect.field(param, "Miss"));
			DynamicObject missInfo = new DynamicObject();
			Reflect.setField(missInfo, "me", 14);
			Reflect.setField(missInfo, "text", Std.@string(miss));
			this.BroadcastMessage("change_text_by_bin", missInfo);
			float crit = RuntimeServices.UnboxSingle(Reflect.field(param, "Crit"));
			DynamicObject critInfo = new DynamicObject();
			Reflect.setField(critInfo, "me", 15);
			Reflect.setField(critInfo, "text", Std.@string(crit));
			this.BroadcastMessage("change_text_by_bin", critInfo);
			float ignore = RuntimeServices.UnboxSingle(Reflect.field(param, "Ignore"));
			DynamicObject ignoreInfo = new DynamicObject();
			Reflect.setField(ignoreInfo, "me", 16);
			Reflect.setField(ignoreInfo, "text", Std.@string(ignore));
			this.BroadcastMessage("change_text_by_bin", ignoreInfo);
			// Number 17 carries the nickname read earlier. The name's colour is applied separately
			// just below.
			DynamicObject nickNameInfo = new DynamicObject();
			Reflect.setField(nickNameInfo, "me", 17);
			Reflect.setField(nickNameInfo, "text", nickName);
			this.BroadcastMessage("change_text_by_bin", nickNameInfo);
			// The user-name text is found under this transform, not RightObj, and receives the
			// same Color material as the qualification text.
			Renderer renderer = ((MeshRenderer)this.transform.Find("People_Property_Center_User_Name").GetComponent(typeof(MeshRenderer))).renderer;
			Common_Param_function common_def = Common_def;
			object nameColorValue = Reflect.field(param, "Color");
			if (!(nameColorValue is string))
			{
				nameColorValue = RuntimeServices.Coerce(nameColorValue, typeof(string));
			}
			renderer.material = common_def.get_text_color((string)nameColorValue);
		}
	}

	/// <summary>
	/// Sizes one bar named url and moves its url + "_Num" label, both found under this transform.
	/// The ratio cur_num / total_num is not clamped, so a value above total_num draws a bar wider
	/// than full scale. A total_num of 0 makes the division yield infinity or NaN.
	/// </summary>
	public virtual void set_progess(double cur_num, double total_num, string url)
	{
		double ratio = cur_num / total_num;
		Transform bar = this.transform.Find(url);
		Transform numLabel = this.transform.Find(url + "_Num");
		The_2D_Tile_Sprite_MeshUV sprite = (The_2D_Tile_Sprite_MeshUV)bar.GetComponent("The_2D_Tile_Sprite_MeshUV");
		// The sprite width is scaled and the mesh UVs are rebuilt before the transform scale
		// changes. Both track the same ratio.
		sprite.SpriteWidth = (float)(this.progessWidth * ratio);
		sprite.set_mesh_uv();
		Vector3 localScale = bar.transform.localScale;
		localScale.x = (float)(this.totalNums * ratio);
		bar.transform.localScale = localScale;
		// The label is moved to the bar's local x plus its new x scale. With the bar at x 1.0 and
		// ratio 0.5, the label lands at 1.7175. Only the label's x changes.
		float endX = bar.transform.localPosition.x + bar.transform.localScale.x;
		Vector3 localPosition = numLabel.transform.localPosition;
		localPosition.x = endX;
		numLabel.transform.localPosition = localPosition;
	}

	/// <summary>
	/// Looks for name_s under this transform first, then under RightObj. If neither has it, target
	/// is null and the position access throws.
	/// </summary>
	public virtual void set_object_show_hide(string name_s, bool flag_s, float _Y)
	{
		Transform target = this.transform.Find(name_s);
		if (target == null)
		{
			target = this.RightObj.transform.Find(name_s);
		}
		float shownY;
		Vector3 localPosition;
		// Only the local y changes. Shown objects get _Y, hidden ones are parked at -20, and x and
		// z stay as they were.
		if (flag_s)
		{
			shownY = _Y;
			localPosition = target.transform.localPosition;
			localPosition.y = shownY;
			target.transform.localPosition = localPosition;
		}
		else
		{
			int hiddenY = -20;
			localPosition = target.transform.localPosition;
			localPosition.y = hiddenY;
			target.transform.localPosition = localPosition;
		}
	}

	/// <summary>
	/// _index must be 0 to 2, the size of TitleObj. The coordinates are applied only when the slot
	/// is visible, so a hidden slot keeps its previous mesh.
	/// </summary>
	public virtual void people_property_set_single_title(int _index, bool _visible, float _x, float _y)
	{
		this.TitleObj[_index].renderer.enabled = _visible;
		if (_visible)
		{
			The_2D_Tile_Sprite_MeshUV.set_mesh_uv_by_xy(this.TitleObj[_index].gameObject, _x, _y);
		}
	}

	public virtual void show_no_title_selected_bmp(bool _visible)
	{
		this.HeroTitleNoneSelect.renderer.enabled = _visible;
	}

	/// <summary>
	/// Delegates the page-state change to whatever handles people_property_title_page_init on
	/// Title_Root_Obj.
	/// </summary>
	public virtual void people_property_set_all_title_show(bool _show)
	{
		this.Title_Root_Obj.SendMessage("people_property_title_page_init", _show);
	}

	public virtual void Main()
	{
	}
}
