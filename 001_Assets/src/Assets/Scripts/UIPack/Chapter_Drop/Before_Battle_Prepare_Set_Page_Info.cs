/*
 * Fills the pre-battle page using the Set_Page_Info base. The full payload arrives on
 * before_battle_prepare_on_receive_page_info and is split into hero, chapter and power parts.
 * Later payloads on before_battle_prepare_on_refresh_page_info refresh only the equipped heroes.
 * set_chapter_info is overridden to show the chapter praise and the first player to pass, with the
 * label placed beside that name.
 */
using System;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;

[Serializable]
public class Before_Battle_Prepare_Set_Page_Info : Set_Page_Info
{
	public GameObject ChapterPraise;

	public GameObject FirstPassPlayer;

	public GameObject FirstPassPlayer_tf;

	public Before_Battle_Prepare_Set_Page_Info()
	{
	}

	public override void Awake()
	{
		base.Awake();
		NotificationCenter.DefaultCenter().AddObserver(this, "before_battle_prepare_on_receive_page_info");
		NotificationCenter.DefaultCenter().AddObserver(this, "before_battle_prepare_on_refresh_page_info");
		init();
		// The same string that Before_Battle_Prepare_On_Head_Map_Move passes to this component's
		// send methods.
		MsgType = "Battle_Array_Before_Battle_Prepare";
		MsgFrom = "Battle_Array_Before_Battle_Prepare";
	}

	public virtual void before_battle_prepare_on_refresh_page_info(Notification e)
	{
		object data = e.data;
		refresh_set_hero_in_equip(data);
	}

	public virtual void before_battle_prepare_on_receive_page_info(Notification e)
	{
		// Expects MyHeroInfo, EnemyHeroInfo, ChapterInfo, MyPower and EnemyPower fields; both
		// powers are coerced to strings before set_user_power.
		DynamicObject prepare_page_info = (DynamicObject)Boo.Lang.Runtime.RuntimeServices.Coerce(e.data, typeof(DynamicObject));
		object me_info = Reflect.field(prepare_page_info, "MyHeroInfo");
		object enemy_info = Reflect.field(prepare_page_info, "EnemyHeroInfo");
		object chapter_info = Reflect.field(prepare_page_info, "ChapterInfo");
		string MyPower = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect.field(prepare_page_info, "MyPower"), typeof(string));
		string EnemyPower = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect.field(prepare_page_info, "EnemyPower"), typeof(string));
		string UserPosition = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect.field(prepare_page_info, "Profession"), typeof(string));
		set_hero_in_equip(me_info, enemy_info);
		set_chapter_info(chapter_info);
		set_user_power(MyPower, EnemyPower);
	}

	public override void set_chapter_info(object chapter_info)
	{
		ColorTextMain main = (ColorTextMain)ChapterPraise.GetComponent("ColorTextMain");
		// The praise text is replaced only when the field is truthy and non-empty; otherwise
		// ChapterPraise keeps the text it last showed.
		if (Boo.Lang.Runtime.RuntimeServices.ToBool(Reflect.field(chapter_info, "ChapterPraise")))
		{
			string Chapter_Info = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect.field(chapter_info, "ChapterPraise"), typeof(string));
			if ((!(Chapter_Info == string.Empty) && (Chapter_Info != null)))
			{
				main.change_text(Chapter_Info);
			}
		}
		string FirstPassPlayerName = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect.field(chapter_info, "FirstPassPlayer"), typeof(string));
		TextMesh FirstPassPlayer_TextMesh = (TextMesh)FirstPassPlayer.GetComponent("TextMesh");
		TextMesh FirstPassPlayer_UI_TextMesh = (TextMesh)FirstPassPlayer_tf.GetComponent("TextMesh");
		float firstPassPlayer_width = default(float);
		float firstPassPlayer_UI_width = default(float);
		// Looked up by name on every call, so an object of that name carrying
		// Before_Battle_FirstPassPlayer_Text_OnClick must exist in the scene.
		GameObject FirstPassPlayer_btn = GameObject.Find("Battle_Array_Button_First_Pass_Player_Btn");
		Before_Battle_FirstPassPlayer_Text_OnClick firstPassPlayer_Text = (Before_Battle_FirstPassPlayer_Text_OnClick)FirstPassPlayer_btn.GetComponent("Before_Battle_FirstPassPlayer_Text_OnClick");
		// A non-empty name makes the button clickable and is shown; an empty name disables the
		// button, shows a placeholder, and leaves the label where it was.
		if (FirstPassPlayerName != string.Empty)
		{
			firstPassPlayer_Text.isCanClick = true;
			object PlayerID = Reflect.field(FirstPassPlayerName, "UserId");
			FirstPassPlayer_TextMesh.text = FirstPassPlayerName;
			// The label's local y is fixed. Its x becomes the name's local x plus the name's
			// bounds width plus a 0.1 gap. Example: a name at x 1.0 with width 2.5 puts the label
			// at 3.6. The text is set first, so the width measured is the new name's.
			float y = 4.636181f;
			Vector3 temp_pos = FirstPassPlayer_tf.transform.localPosition;
			temp_pos.y = y;
			FirstPassPlayer_tf.transform.localPosition = temp_pos;
			float x = FirstPassPlayer.transform.localPosition.x + FirstPassPlayer.renderer.bounds.size.x + 0.1f;
			Vector3 temp_pos2 = FirstPassPlayer_tf.transform.localPosition;
			temp_pos2.x = x;
			FirstPassPlayer_tf.transform.localPosition = temp_pos2;
		}
		else
		{
			firstPassPlayer_Text.isCanClick = false;
			FirstPassPlayer_TextMesh.text = "无";
		}
		firstPassPlayer_width = FirstPassPlayer.GetComponent("TextMesh").renderer.bounds.size.x;
		firstPassPlayer_UI_width = FirstPassPlayer_tf.GetComponent("TextMesh").renderer.bounds.size.x;
	}
}
