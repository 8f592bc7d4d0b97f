/*
 * Fills and animates a panel of six equipment slots around a hero. A property-centre notification
 * with EventNode Bag or Strengthen hands its EventParam to HxBagFrameAccept_EquipInit with menu_f
 * 1 or 2. That method redraws each slot from the Equip array, then pushes the hero's name, level
 * and eight stats to child text objects. A show or hide notification plays the window animation
 * and, for the Bag node, switches the slot buttons' layer. On hide it removes the object tagged
 * Game_people_Center after the animation. center_set_select moves the highlight marker onto a slot
 * or parks it.
 */
using System;
using Boo.Lang.Runtime;

[Serializable]
public  class Common_People_Center_UI : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// At least six entries are required, because each loop below reads indices 0 to 5.
	/// </summary>
	public UnityEngine.Transform[] AllCenterEq_Btn;

	private Common_Param_function my_Common;

	public UnityEngine.Transform select_p_center;

	public Common_People_Center_UI()
	{
	}

	public virtual void Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxPeoplePropertyCenter");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxPeopleCenterShowClose");
		my_Common = Common_Param_function.Instance();
	}

	public virtual  void on_HxPeoplePropertyCenter(Notification e)
	{
		// Any EventNode other than Bag or Strengthen is ignored.
		if (RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventNode"), "Bag"))
		{
			HxBagFrameAccept_EquipInit((haxe.lang.DynamicObject)RuntimeServices.Coerce(Reflect.field(e.data, "EventParam"), typeof(haxe.lang.DynamicObject)), 1);
		}
		else if (RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventNode"), "Strengthen"))
		{
			HxBagFrameAccept_EquipInit((haxe.lang.DynamicObject)RuntimeServices.Coerce(Reflect.field(e.data, "EventParam"), typeof(haxe.lang.DynamicObject)), 2);
		}
	}

	/// <summary>
	/// Sets the layer and GUI2D on each slot button, on each direct child and on each child's bg
	/// child; deeper descendants keep their own layers.
	/// </summary>
	public virtual  void bag_set_bag_button_layer(int _layer)
	{
		int index = 0;
		for (; index < 6; )
		{
			Button_Move_New buttonMove = (Button_Move_New)AllCenterEq_Btn[index].GetComponent("Button_Move_New");
			GuiButton guiButton = (GuiButton)AllCenterEq_Btn[index].GetComponent("GuiButton");
			guiButton.GUI2D = _layer;
			AllCenterEq_Btn[index].gameObject.layer = _layer;
			System.Collections.IEnumerator enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(AllCenterEq_Btn[index].transform);
			while (enumerator.MoveNext())
			{
				UnityEngine.Transform child;
				child = (UnityEngine.Transform)RuntimeServices.Coerce(enumerator.Current, typeof(UnityEngine.Transform));
				child.gameObject.layer = _layer;
				UnityScript.Lang.UnityRuntimeServices.Update(enumerator, child);
				if (child.Find("bg"))
				{
					child.Find("bg").gameObject.layer = _layer;
					UnityScript.Lang.UnityRuntimeServices.Update(enumerator, child);
				}
			}
			++index;
		}
	}

	public virtual  void center_set_select(int num)
	{
		if (num != -1)
		{
			// The highlight is offset from the slot's world position. For example, a slot at (1.0,
			// 0.5) puts it at (0.96115, 0.466977). Its z is unchanged.
			float targetX = AllCenterEq_Btn[num].position.x - 0.03885f;
			UnityEngine.Vector3 positionX = select_p_center.position;
			positionX.x = targetX;
			select_p_center.position = positionX;
			float targetY = AllCenterEq_Btn[num].position.y - 0.033023f;
			UnityEngine.Vector3 positionY = select_p_center.position;
			positionY.y = targetY;
			select_p_center.position = positionY;
		}
		else
		{
			// An index of -1 clears the selection by moving the marker to y -30, leaving x as it
			// is.
			float hiddenY = -30f;
			UnityEngine.Vector3 hiddenPosition = select_p_center.position;
			hiddenPosition.y = hiddenY;
			select_p_center.position = hiddenPosition;
		}
	}

	/// <summary>
	/// Only Show and Hide in EventThingsName are handled. Layer 9 on show and layer 8 on hide apply
	/// only when EventNode is Bag.
	/// </summary>
	public virtual System.Collections.IEnumerator on_HxPeopleCenterShowClose(Notification e)
	{
		object _v = Reflect.field(e.data, "EventThingsName");
		if (RuntimeServices.EqualityOperator(_v, "Show"))
		{
			this.animation.Play("Windows_Show");
			if (RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventNode"), "Bag"))
			{
				bag_set_bag_button_layer(9);
			}
		}
		else if (RuntimeServices.EqualityOperator(_v, "Hide"))
		{
			this.animation.Play("Windows_Hide");
			if (RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventNode"), "Bag"))
			{
				bag_set_bag_button_layer(8);
			}
			// The wait matches the Windows_Hide clip's length, so the destroy follows the hide
			// animation. If no object carries the tag, nothing is destroyed.
			yield return new UnityEngine.WaitForSeconds(((float)((this.animation["Windows_Hide"].clip as UnityEngine.AnimationClip).length)));
			UnityEngine.GameObject game_people_center = UnityEngine.GameObject.FindWithTag("Game_people_Center");
			if ((UnityEngine.Object)game_people_center != (UnityEngine.Object)null)
			{
				UnityEngine.Object.DestroyImmediate(game_people_center);
			}
		}
	}

	public virtual void HxBagFrameAccept_EquipInit(haxe.lang.DynamicObject _v, int menu_f)
	{
		// EmptyUV from the same payload gives the sprite coordinates for slots with nothing
		// equipped.
		object _Equip_list = Reflect.field(_v, "Equip");
		int num = 0;
		for (; num < 6; )
		{
			HxBagFrameAccept_Equip(num, (haxe.lang.DynamicObject)RuntimeServices.Coerce(HxArray.getChildByIndex((Array)RuntimeServices.Coerce(_Equip_list, typeof(Array)), num), typeof(haxe.lang.DynamicObject)), (haxe.lang.DynamicObject)RuntimeServices.Coerce(Reflect.field(_v, "EmptyUV"), typeof(haxe.lang.DynamicObject)), menu_f);
			++num;
		}
		HxBagFrameAccept_Equip_TXT(_v);
	}

	/// <summary>
	/// num must lie in 0 to 5. Each slot needs Level_Text and Arrow children carrying the
	/// components fetched here.
	/// </summary>
	public virtual  void HxBagFrameAccept_Equip(int num, haxe.lang.DynamicObject _v, haxe.lang.DynamicObject _emp, int menu_f)
	{
		The_2D_Tile_Sprite_MeshUV tileSprite = (The_2D_Tile_Sprite_MeshUV)AllCenterEq_Btn[num].GetComponent("The_2D_Tile_Sprite_MeshUV");
		UnityEngine.Transform levelText = AllCenterEq_Btn[num].FindChild("Level_Text");
		UnityEngine.TextMesh levelTextMesh = (UnityEngine.TextMesh)levelText.GetComponent(typeof(UnityEngine.TextMesh));
		Common_People_Center_Button_Down_RT buttonDown = (Common_People_Center_Button_Down_RT)AllCenterEq_Btn[num].GetComponent("Common_People_Center_Button_Down_RT");
		Button_Move_New buttonMove = (Button_Move_New)AllCenterEq_Btn[num].GetComponent("Button_Move_New");
		Common_arrow_Combine arrowCombine = (Common_arrow_Combine)AllCenterEq_Btn[num].FindChild("Arrow").GetComponent("Common_arrow_Combine");
		// A truthy HeadPoint marks an equipped slot; otherwise the else branch draws the slot as
		// empty.
		if (RuntimeServices.ToBool(Reflect.field(_v, "HeadPoint")))
		{
			buttonMove.BtnAllive = true;
			// On the strengthen screen, equipped slots stay active but cannot be dragged.
			if (menu_f == 2)
			{
				buttonMove.BtnCanDrag = false;
			}
			haxe.lang.DynamicObject _u = (haxe.lang.DynamicObject)RuntimeServices.Coerce(Reflect.field(_v, "HeadPoint"), typeof(haxe.lang.DynamicObject));
			tileSprite.SpriteX = RuntimeServices.UnboxSingle(Reflect.field(_u, "X"));
			tileSprite.SpriteY = RuntimeServices.UnboxSingle(Reflect.field(_u, "Y"));
			tileSprite.set_mesh_uv();
			// Combine is optional; without it the arrow keeps its previous flag.
			if (Reflect.hasField(_v, "Combine"))
			{
				arrowCombine.set_commbine_flag(RuntimeServices.UnboxInt32(Reflect.field(_v, "Combine")));
			}
			// Level 3, for example, shows +3 at local y 0.1209023. Level 0 clears the text and
			// moves it to y -30.
			if (!RuntimeServices.EqualityOperator(Reflect.field(_v, "Level"), 0))
			{
				levelTextMesh.text = RuntimeServices.op_Addition("+", Reflect.field(_v, "Level"));
				float shownY = 0.1209023f;
				UnityEngine.Vector3 shownPosition = levelText.localPosition;
				shownPosition.y = shownY;
				levelText.localPosition = shownPosition;
			}
			else
			{
				levelTextMesh.text = string.Empty;
				float hiddenY = -30f;
				UnityEngine.Vector3 hiddenPosition = levelText.localPosition;
				hiddenPosition.y = hiddenY;
				levelText.localPosition = hiddenPosition;
			}
			// IsDeify picks the red text material; otherwise the text is yellow.
			if (RuntimeServices.ToBool(Reflect.field(_v, "IsDeify")))
			{
				((UnityEngine.MeshRenderer)levelText.GetComponent(typeof(UnityEngine.MeshRenderer))).renderer.material = my_Common.get_text_color("Red");
			}
			else
			{
				((UnityEngine.MeshRenderer)levelText.GetComponent(typeof(UnityEngine.MeshRenderer))).renderer.material = my_Common.get_text_color("Yellow");
			}
			// Passes the item Id, the slot and the screen number to the slot's click component.
			buttonDown.set_Prop_param((string)RuntimeServices.Coerce(Reflect.field(_v, "Id"), typeof(string)), num, menu_f);
		}
		else
		{
			buttonMove.BtnAllive = false;
			tileSprite = (The_2D_Tile_Sprite_MeshUV)AllCenterEq_Btn[num].GetComponent("The_2D_Tile_Sprite_MeshUV");
			tileSprite.SpriteX = RuntimeServices.UnboxSingle(Reflect.field(_emp, "X"));
			tileSprite.SpriteY = RuntimeServices.UnboxSingle(Reflect.field(_emp, "Y"));
			tileSprite.set_mesh_uv();
			arrowCombine.set_commbine_flag(0);
			float emptyY = -30f;
			UnityEngine.Vector3 emptyPosition = levelText.localPosition;
			emptyPosition.y = emptyY;
			levelText.localPosition = emptyPosition;
			levelTextMesh.text = string.Empty;
			// An empty slot gets Id 0 as a string and slot -1, along with the screen number.
			buttonDown.set_Prop_param("0", -1, menu_f);
		}
	}

	/// <summary>
	/// One payload object is reused for the name, the level and all eight stats. BroadcastMessage
	/// runs its receivers before returning, so each send sees the name and value set just before
	/// it.
	/// </summary>
	public virtual void HxBagFrameAccept_Equip_TXT(haxe.lang.DynamicObject _v)
	{
		haxe.lang.DynamicObject _asl = new haxe.lang.DynamicObject();
		Reflect.setField(_asl, "name", "People_Property_Center_name");
		Reflect.setField(_asl, "num", Reflect.field(_v, "Name"));
		this.BroadcastMessage("set_TextMesh_gameobject", _asl);
		haxe.lang.DynamicObject _asl2 = new haxe.lang.DynamicObject();
		Reflect.setField(_asl2, "name", "People_Property_Center_name");
		// The colour goes in a second payload, under the key Quality, to the MeshRenderer setter.
		Reflect.setField(_asl2, "Quality", Reflect.field(_v, "Color"));
		this.BroadcastMessage("set_MeshRenderer_gameobject", _asl2);
		Reflect.setField(_asl, "name", "People_Property_Center_level");
		// The level text is the Level value with a fixed suffix character appended.
		Reflect.setField(_asl, "num", RuntimeServices.op_Addition(Reflect.field(_v, "Level"), "级"));
		this.BroadcastMessage("set_TextMesh_gameobject", _asl);
		// The stats go in order, Health, Attack, Armor, Speed, Accuracy, Miss, Crit and Ignore, to
		// property_num_1 through property_num_8.
		Reflect.setField(_asl, "name", "People_Property_Center_property_num_1");
		Reflect.setField(_asl, "num", Reflect.field(_v, "Health"));
		this.BroadcastMessage("set_TextMesh_gameobject", _asl);
		Reflect.setField(_asl, "name", "People_Property_Center_property_num_2");
		Reflect.setField(_asl, "num", Reflect.field(_v, "Attack"));
		this.BroadcastMessage("set_TextMesh_gameobject", _asl);
		Reflect.setField(_asl, "name", "People_Property_Center_property_num_3");
		Reflect.setField(_asl, "num", Reflect.field(_v, "Armor"));
		this.BroadcastMessage("set_TextMesh_gameobject", _asl);
		Reflect.setField(_asl, "name", "People_Property_Center_property_num_4");
		Reflect.setField(_asl, "num", Reflect.field(_v, "Speed"));
		this.BroadcastMessage("set_TextMesh_gameobject", _asl);
		Reflect.setField(_asl, "name", "People_Property_Center_property_num_5");
		Reflect.setField(_asl, "num", Reflect.field(_v, "Accuracy"));
		this.BroadcastMessage("set_TextMesh_gameobject", _asl);
		Reflect.setField(_asl, "name", "People_Property_Center_property_num_6");
		Reflect.setField(_asl, "num", Reflect.field(_v, "Miss"));
		this.BroadcastMessage("set_TextMesh_gameobject", _asl);
		Reflect.setField(_asl, "name", "People_Property_Center_property_num_7");
		Reflect.setField(_asl, "num", Reflect.field(_v, "Crit"));
		this.BroadcastMessage("set_TextMesh_gameobject", _asl);
		Reflect.setField(_asl, "name", "People_Property_Center_property_num_8");
		Reflect.setField(_asl, "num", Reflect.field(_v, "Ignore"));
		this.BroadcastMessage("set_TextMesh_gameobject", _asl);
	}

	public virtual void Main()
	{
	}
}
