/*
 * Plays a turn-based battle as 3D animation, driven by loosely typed event messages posted through
 * NotificationCenter. Start subscribes this component to notifications named after its own
 * handlers. on_event_out dispatches each "Fighter" event to scene setup, unit spawning, attack
 * playback or result panels. Each step reports back by posting a "main_on_event" message whose
 * EventNode is "UIFighter" (for example "add_finish", "play_finish" or "PlayEnd"), which lets the
 * other side send the next event. The parts share the People array of up to 18 spawned units,
 * indexed by grid location, plus the wing and baihu location records and a speed factor that
 * FixedUpdate writes to Time.timeScale on every step.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DynamicObject = haxe.lang.DynamicObject;
[System.Serializable]
public class AnimaitonMain : MonoBehaviour
{
	/// <summary>
	/// cam3d is the normal battle view; switch_big_finght_camera and switch_roll_camera turn it off
	/// while cam3d_big_fight or cam3d_roll is on, and turn it back on when they end.
	/// </summary>
	public Camera cam3d;

	public Camera cam2d;

	public Camera cam3d_big_fight;

	public Camera cam3d_roll;

	/// <summary>
	/// The prefab fields below are only templates cloned with Object.Instantiate; for several of
	/// them the live clone is kept in the matching underscore-prefixed private field so the old one
	/// can be destroyed before a new one is made.
	/// </summary>
	public Transform AnimationTxtKaizhan;

	public Transform FailPanel;

	public Transform WinPanel;

	/// <summary>
	/// Parent of nearly everything spawned for a fight (units, buttons, panels, hit effects), so
	/// init_fight_scence can clear a whole fight by destroying this transform's children.
	/// </summary>
	public Transform ModleAll;

	/// <summary>
	/// Parent for the instance created in fightHanhua; it is not under ModleAll, so
	/// init_fight_scence leaves it alone and fightHanhua destroys it itself.
	/// </summary>
	public Transform TopAll;

	public Transform SkipViewBattleBt;

	public Transform Speed2sBt;

	public Transform SpFightText;

	public Transform CejiEffect;

	public Transform CejiText;

	public Transform ShanbiText;

	public Transform PojiText;

	public Transform BaojiText;

	public Transform JinengEffect;

	public Transform DropHpEffect;

	public Transform HanHuaText;

	public Transform JinBaoText;

	public Transform JinBaoTextFxName;

	/// <summary>
	/// Shown by setting its local x to 0 in change_scence_3d_modle and pushed away to x = -100000
	/// when the win/fail window closes.
	/// </summary>
	public Transform SystemNoticeFight;

	/// <summary>
	/// Battle backgrounds, indexed by the scene number carried in "add_people_to_scence_finish";
	/// change_scence_3d_modle keeps exactly one of them active.
	/// </summary>
	public Transform[] FightScence3DModle;

	public Transform RoundTextMc;

	/// <summary>
	/// Locations of up to two winged units, with -1 for an empty slot, so check_location_has_wang
	/// can choose the "idle1" clip for them; init_fight_scence resets this to two -1 entries.
	/// </summary>
	private int[] HasWangLocation = new int[2]
	{
		-1,
		-1
	};

	/// <summary>
	/// Size of People and of the location range 0–17; show_hide_all_people loops to a literal 18
	/// that must stay equal to this.
	/// </summary>
	private int PEOPLE_NUM = 18;

	/// <summary>
	/// Spawned unit roots indexed by grid location; a null or destroyed entry means the slot is
	/// empty, and every loop over it checks this before calling GetComponent.
	/// </summary>
	private Transform[] People;

	private Transform _AnimationTxtKaizhan;

	private Transform _SkipViewBattleBt;

	private Transform _Speed2sBt;

	private Transform _FailPanel;

	private Transform _WinPanel;

	private bool is_start_animation;

	/// <summary>
	/// Longest reaction time seen so far: play_animation and play_unAttack_animation raise it with
	/// Mathf.Max, and the self-effect branch sets it to 1.
	/// </summary>
	private float total_animation_time = -1f;

	/// <summary>
	/// Set by play_unAttack_animation when an action has no targets, read right after by
	/// play_animation to spawn the effect on the attacker, then cleared at the end of
	/// play_animation.
	/// </summary>
	private bool is_self_effect_show;

	/// <summary>
	/// Location of the unit spawned with AniName "baihu", or -1; play_baihu_animation mirrors clips
	/// onto that unit's "baihu_hu" child only when the location matches.
	/// </summary>
	private int baihuPos = -1;

	/// <summary>
	/// Value FixedUpdate copies into Time.timeScale; 1 is normal speed and 2 is double speed.
	/// </summary>
	private float TimeScale = 1f;

	/// <summary>
	/// Whether double speed is switched on; it outlasts init_fight_scence, so the next fight's
	/// speed button starts in the same state.
	/// </summary>
	private bool isSpeedAni;

	private int HasWangCount;

	/// <summary>
	/// X coordinates of the seven grid columns: get_vector3_by_location uses indices 0–2 for
	/// locations 0–8, indices 4–6 for locations 9–17 and index 3 for locations 18–20.
	/// </summary>
	private float[] XList = new float[7]
	{
		4.35227f,
		3.08784f,
		1.838451f,
		0.6378778f,
		-0.6476125f,
		-1.999146f,
		-3.042019f
	};

	/// <summary>
	/// Z coordinates of the three grid rows; within each side, locations go across a row of three
	/// before moving to the next entry here.
	/// </summary>
	private float[] ZList = new float[3]
	{
		-2.867875f,
		-1.415099f,
		-0.0533361f
	};

	/// <summary>
	/// Y used for every grid position; this class only reads it, so positions use its default value
	/// 0.
	/// </summary>
	private int YV;

	/// <summary>
	/// Allocates People before any handler runs; init_fight_scence replaces it with a fresh array
	/// of the same size.
	/// </summary>
	public AnimaitonMain()
	{
		People = new Transform[PEOPLE_NUM];
	}

	/// <summary>
	/// Each observer name matches a method of this class, and these registrations are the only way
	/// the handlers are reached; the coroutine ends at once after registering.
	/// </summary>
	public virtual IEnumerator Start()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "on_event_out");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_animation_main_init");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_AniFight_WinFailWindows_Replay");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_AniFight_WinFailWindows_close");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_SpeedFightAnimationOnOff");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_ChangeFightAnimationRate");
		yield break;
	}

	/// <summary>
	/// Asks the other side to send initial battle data by posting an "init" animation event with an
	/// empty EventFrom.
	/// </summary>
	public virtual void on_animation_main_init(Notification e)
	{
		DynamicObject _v = new DynamicObject();
		Reflect.setField(_v, "EventNode", "UIFighter");
		Reflect.setField(_v, "EventType", "animation");
		Reflect.setField(_v, "EventFrom", string.Empty);
		Reflect.setField(_v, "EventThingsName", "init");
		Reflect.setField(_v, "EventParam", null);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _v);
	}

	/// <summary>
	/// Central dispatcher: only events whose EventNode is "Fighter" are handled, and
	/// EventThingsName selects the branch; an unknown name does nothing.
	/// </summary>
	public virtual IEnumerator on_event_out(Notification e)
	{
		DynamicObject _v = (DynamicObject)e.data;
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(_v, "EventNode"), "Fighter"))
		{
			object EventThingsName = Reflect.field(_v, "EventThingsName");
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(EventThingsName, "data_ready"))
			{
				// First data for a fight: clear whatever is left from the previous one and turn
				// the battle cameras on.
				init_fight_scence();
				NotificationCenter.DefaultCenter().PostNotification(this, "on_camera_onoff", true);
			}
			else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(EventThingsName, "replay"))
			{
				// Replay clears the scene and requests "init" again, so units are spawned anew
				// instead of reusing the old ones.
				init_fight_scence();
				DynamicObject _e_return = new DynamicObject();
				Reflect.setField(_e_return, "EventNode", "UIFighter");
				Reflect.setField(_e_return, "EventType", "animation");
				Reflect.setField(_e_return, "EventFrom", "UIFighter");
				Reflect.setField(_e_return, "EventThingsName", "init");
				Reflect.setField(_e_return, "EventParam", null);
				NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _e_return);
			}
			else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(EventThingsName, "play_animation"))
			{
				StartCoroutine_Auto(play_animation((DynamicObject)Reflect.field(_v, "EventParam")));
			}
			else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(EventThingsName, "add_people_to_scence"))
			{
				// Leave any close-up or result camera before spawning, so the unit is placed while
				// the normal view is active.
				switch_roll_camera(false);
				switch_big_finght_camera(false);
				add_people_to_scence((DynamicObject)Reflect.field(_v, "EventParam"));
			}
			else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(EventThingsName, "add_story_to_scence_finish"))
			{
				// A story-only sequence always uses background 0 and starts playback at once,
				// without the opening text or the buttons.
				change_scence_3d_modle(0);
				DynamicObject _e_return = new DynamicObject();
				Reflect.setField(_e_return, "EventNode", "UIFighter");
				Reflect.setField(_e_return, "EventType", "animation");
				Reflect.setField(_e_return, "EventFrom", "UIFighter");
				Reflect.setField(_e_return, "EventThingsName", "start_animation");
				Reflect.setField(_e_return, "EventParam", null);
				NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _e_return);
			}
			else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(EventThingsName, "add_people_to_scence_finish"))
			{
				// EventParam is the background index here; it must be a valid index into
				// FightScence3DModle.
				int ScencesNums = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(_v, "EventParam"));
				change_scence_3d_modle(ScencesNums);
				is_start_animation = true;
				NotificationCenter.DefaultCenter().PostNotification(this, "on_audio_play", ESoundAndMusic.Fight);
				// The waits set the opening: 0.6 s to the start text, then 2 s more before the
				// skip and speed buttons appear and playback is requested, 2.6 s in all at normal
				// speed.
				yield return new WaitForSeconds(0.6f);
				StartCoroutine_Auto(play_AnimationTxtKaizhan());
				yield return new WaitForSeconds(2f);
				_SkipViewBattleBt = (Transform)Object.Instantiate(SkipViewBattleBt);
				_SkipViewBattleBt.transform.parent = ModleAll;
				_Speed2sBt = (Transform)Object.Instantiate(Speed2sBt);
				_Speed2sBt.transform.parent = ModleAll;
				// Copies the stored speed state into the newly cloned speed button so it shows the
				// right state after a fight restarts.
				Speed2s speed2sJS = (Speed2s)_Speed2sBt.Find("Speed2s").GetComponent("Speed2s");
				speed2sJS.isClicked = isSpeedAni;
				speed2sJS.CheckBtnClick();
				DynamicObject _e_return = new DynamicObject();
				Reflect.setField(_e_return, "EventNode", "UIFighter");
				Reflect.setField(_e_return, "EventType", "animation");
				Reflect.setField(_e_return, "EventFrom", "UIFighter");
				Reflect.setField(_e_return, "EventThingsName", "start_animation");
				Reflect.setField(_e_return, "EventParam", null);
				NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _e_return);
				// Passing true reapplies double speed only if isSpeedAni is on; see
				// on_ChangeFightAnimationRate.
				NotificationCenter.DefaultCenter().PostNotification(this, "on_ChangeFightAnimationRate", true);
			}
			else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(EventThingsName, "play_all_done"))
			{
				on_AniFight_PlayEnd();
			}
			else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(EventThingsName, "Hide"))
			{
				// Leaving the battle: forget the baihu unit, restore the normal camera, turn the
				// battle cameras off, clear the scene, tell the task scene the battle finished and
				// drop back to normal speed.
				baihuPos = -1;
				switch_roll_camera(false);
				switch_big_finght_camera(false);
				NotificationCenter.DefaultCenter().PostNotification(this, "on_camera_onoff", false);
				init_fight_scence();
				DynamicObject _e_return = new DynamicObject();
				Reflect.setField(_e_return, "EventNode", "MainTaskScence");
				Reflect.setField(_e_return, "EventType", "click");
				Reflect.setField(_e_return, "EventFrom", "UIDuplicate");
				Reflect.setField(_e_return, "EventThingsName", "battle_finish");
				Reflect.setField(_e_return, "EventParam", null);
				NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _e_return);
				NotificationCenter.DefaultCenter().PostNotification(this, "on_ChangeFightAnimationRate", false);
			}
			else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(EventThingsName, "HideStory"))
			{
				// Unlike "Hide", this only clears the scene and turns the cameras off, without
				// resetting speed or sending "battle_finish".
				NotificationCenter.DefaultCenter().PostNotification(this, "on_camera_onoff", false);
				init_fight_scence();
			}
			else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(EventThingsName, "ShowWin"))
			{
				// Win and fail both switch to cam3d_roll after the panel is built.
				show_WinPanel((DynamicObject)Reflect.field(_v, "EventParam"));
				switch_roll_camera(true);
			}
			else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(EventThingsName, "ShowFail"))
			{
				show_FailPanel((DynamicObject)Reflect.field(_v, "EventParam"));
				switch_roll_camera(true);
			}
			else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(EventThingsName, "add_ceji"))
			{
				// EventParam carries two fields here: a list of locations that get the effect and
				// a list of texts for fightHanhua.
				object Ceji = Reflect.field(Reflect.field(_v, "EventParam"), "Ceji");
				start_ceji(Ceji);
				object Hanhua = Reflect.field(Reflect.field(_v, "EventParam"), "Hanhua");
				StartCoroutine_Auto(fightHanhua(Hanhua));
			}
			else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(EventThingsName, "play_round_info"))
			{
				// The round label text arrives as a plain string in EventParam.
				StartCoroutine_Auto(create_round_text((string)Reflect.field(_v, "EventParam")));
			}
		}
	}

	/// <summary>
	/// Shows two text bubbles after a 2.2 s delay, types them out one character at a time, then
	/// plays the closing clip and destroys the instance. Entries 0 and 1 of hanhua are read as the
	/// left and right texts, so the list must hold at least two entries; an empty string hides that
	/// side.
	/// </summary>
	private IEnumerator fightHanhua(object hanhua)
	{
		yield return new WaitForSeconds(2.2f);
		object hanhuaArray = hanhua;
		// Values come in untyped, so each list is coerced to System.Array through the Boo runtime
		// before HxArray reads it; the same pattern repeats throughout this class.
		if (!(hanhuaArray is Array))
		{
			hanhuaArray = Boo.Lang.Runtime.RuntimeServices.Coerce(hanhuaArray, typeof(Array));
		}
		int len = HxArray.getLength((Array)hanhuaArray);
		string tmpHanhuaEffect = null;
		ArrayList hanhuaLengthArrayList = new ArrayList();
		int i = 0;
		int left_length = default(int);
		int right_length = default(int);
		UnityScript.Lang.Array hanhuaLengthArray = new UnityScript.Lang.Array();
		float hanhua_delay_time = default(float);
		Transform _ObjHanhua = null;
		TextMesh hanhuaLeftTextMesh = null;
		TextMesh hanhuaRightTextMesh = null;
		string textHanhuaLeft = null;
		string textHanhuaRight = null;
		// The loop records the length of every entry, but the null check means only one instance
		// is cloned, on the first pass.
		for (; i < len; i++)
		{
			tmpHanhuaEffect = HxArray.getChildByIndex((Array)hanhuaArray, i).ToString();
			if (!(_ObjHanhua))
			{
				_ObjHanhua = (Transform)Object.Instantiate(HanHuaText);
				_ObjHanhua.parent = TopAll;
			}
			hanhuaLengthArray.Push(UnityScript.Lang.Extensions.get_length(tmpHanhuaEffect));
		}
		// Only the first two entries become visible text; any further entries only add to
		// hanhuaLengthArray.
		textHanhuaLeft = HxArray.getChildByIndex((Array)hanhuaArray, 0).ToString();
		textHanhuaRight = HxArray.getChildByIndex((Array)hanhuaArray, 1).ToString();
		_ObjHanhua.Find("Left").gameObject.active = false;
		_ObjHanhua.Find("Right").gameObject.active = false;
		if (textHanhuaLeft.Length != 0)
		{
			_ObjHanhua.Find("Left").gameObject.active = true;
		}
		if (textHanhuaRight.Length != 0)
		{
			_ObjHanhua.Find("Right").gameObject.active = true;
		}
		_ObjHanhua.animation.Play("HanhuaMove");
		// Waits for the length of the Animation's default clip, which is not necessarily
		// "HanhuaMove".
		yield return new WaitForSeconds(_ObjHanhua.animation.clip.length);
		hanhuaLeftTextMesh = (TextMesh)_ObjHanhua.Find("Left/HanhuaText").GetComponent(typeof(TextMesh));
		hanhuaRightTextMesh = (TextMesh)_ObjHanhua.Find("Right/HanhuaText").GetComponent(typeof(TextMesh));
		StartCoroutine_Auto(setHanhuaWords(textHanhuaLeft, hanhuaLeftTextMesh));
		StartCoroutine_Auto(setHanhuaWords(textHanhuaRight, hanhuaRightTextMesh));
		left_length = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hanhuaLengthArray[0]);
		right_length = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hanhuaLengthArray[1]);
		// Leaves time for the longer text to finish typing plus one second: left 5 chars and right
		// 12 chars give 12 × 0.1 + 1 = 2.2 s, matching setHanhuaWords' 0.1 s per character.
		hanhua_delay_time = Mathf.Max(left_length, right_length) * 0.1f + 1f;
		yield return new WaitForSeconds(hanhua_delay_time);
		// The check covers the case where the instance was destroyed elsewhere during the waits.
		if (_ObjHanhua)
		{
			_ObjHanhua.animation.Play("ChangeHanhuaBg");
			yield return new WaitForSeconds(_ObjHanhua.animation.clip.length);
			Object.Destroy(_ObjHanhua.gameObject);
		}
	}

	/// <summary>
	/// Shows the round label for 1 s of game time and then posts "play_round_end"; the label is not
	/// parented, so init_fight_scence does not remove it.
	/// </summary>
	public virtual IEnumerator create_round_text(string _v)
	{
		Transform _mc = (Transform)Object.Instantiate(RoundTextMc);
		((RoundTextControl)_mc.GetComponent("RoundTextControl")).change_text(_v);
		yield return new WaitForSeconds(1f);
		DynamicObject _e_return = new DynamicObject();
		Reflect.setField(_e_return, "EventNode", "UIFighter");
		Reflect.setField(_e_return, "EventType", "animation");
		Reflect.setField(_e_return, "EventFrom", "UIFighter");
		Reflect.setField(_e_return, "EventThingsName", "play_round_end");
		Reflect.setField(_e_return, "EventParam", null);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _e_return);
	}

	/// <summary>
	/// Appends one character every 0.1 s to whatever text the mesh already holds, so a 12-character
	/// string takes 1.2 s; an empty string returns at once.
	/// </summary>
	public virtual IEnumerator setHanhuaWords(string _str, TextMesh hanhuaTf)
	{
		int i = 0;
		char[] _v = _str.ToCharArray();
		int len = _v.Length;
		while (i < len)
		{
			// The Boo runtime addition joins the current string and the next char into a new
			// string.
			hanhuaTf.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(hanhuaTf.text, _v[i]);
			yield return new WaitForSeconds(0.1f);
			i++;
		}
	}

	/// <summary>
	/// Shows exactly one background: every model is turned off and moved to x = -10000, then model
	/// _v is turned on and moved to x = 0. An index outside FightScence3DModle throws after all
	/// models are already hidden.
	/// </summary>
	private void change_scence_3d_modle(int _v)
	{
		SystemNoticeFight.localPosition = new Vector3(0f, SystemNoticeFight.localPosition.y, SystemNoticeFight.localPosition.z);
		int i = 0;
		Transform[] array = FightScence3DModle;
		for (int j = array.Length; i < j; i++)
		{
			array[i].gameObject.active = false;
			array[i].position = new Vector3(-10000f, array[i].position.y, array[i].position.z);
		}
		FightScence3DModle[_v].gameObject.active = true;
		FightScence3DModle[_v].position = new Vector3(0f, FightScence3DModle[_v].position.y, FightScence3DModle[_v].position.z);
	}

	/// <summary>
	/// The battle counts as the current screen only when the shared click layer equals 801; the
	/// window and playback callbacks do nothing otherwise.
	/// </summary>
	private bool is_in_fight_scence()
	{
		return ClickLayer.NowClickLayer == 801;
	}

	/// <summary>
	/// Forwards the replay button as a "RePlay" event; the other side is expected to answer with
	/// "replay" on on_event_out.
	/// </summary>
	public virtual void on_AniFight_WinFailWindows_Replay(Notification e)
	{
		if (is_in_fight_scence())
		{
			DynamicObject _e_return = new DynamicObject();
			Reflect.setField(_e_return, "EventNode", "UIFighter");
			Reflect.setField(_e_return, "EventType", "animation");
			Reflect.setField(_e_return, "EventFrom", "UIFighter");
			Reflect.setField(_e_return, "EventThingsName", "RePlay");
			Reflect.setField(_e_return, "EventParam", null);
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _e_return);
		}
	}

	/// <summary>
	/// On closing the result window: hide the notice, pick background music and send "CloseWindow"
	/// with the original notification data passed along unchanged.
	/// </summary>
	public virtual void on_AniFight_WinFailWindows_close(Notification e)
	{
		if (is_in_fight_scence())
		{
			SystemNoticeFight.localPosition = new Vector3(-100000f, SystemNoticeFight.localPosition.y, SystemNoticeFight.localPosition.z);
			UnityScript.Lang.Array array = new UnityScript.Lang.Array(ESoundAndMusic.Scence_1, ESoundAndMusic.Scence_2, ESoundAndMusic.Scence_3);
			// Random.value lies in [0, 1], so the product lies in [0, 2.9] and the cast gives 0, 1
			// or 2; for example 0.5 × 2.9 = 1.45 becomes index 1.
			int i = (int)(Random.value * 2.9f);
			NotificationCenter.DefaultCenter().PostNotification(this, "on_audio_play", array[i]);
			DynamicObject _e_return = new DynamicObject();
			Reflect.setField(_e_return, "EventNode", "UIFighter");
			Reflect.setField(_e_return, "EventType", "animation");
			Reflect.setField(_e_return, "EventFrom", "UIFighter");
			Reflect.setField(_e_return, "EventThingsName", "CloseWindow");
			Reflect.setField(_e_return, "EventParam", e.data);
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _e_return);
		}
	}

	/// <summary>
	/// Reports "PlayEnd" when all actions have been played, or after a centre attack, but only
	/// while the battle screen is active.
	/// </summary>
	private void on_AniFight_PlayEnd()
	{
		if (is_in_fight_scence())
		{
			DynamicObject _e_return = new DynamicObject();
			Reflect.setField(_e_return, "EventNode", "UIFighter");
			Reflect.setField(_e_return, "EventType", "animation");
			Reflect.setField(_e_return, "EventFrom", "UIFighter");
			Reflect.setField(_e_return, "EventThingsName", "PlayEnd");
			Reflect.setField(_e_return, "EventParam", null);
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _e_return);
		}
	}

	/// <summary>
	/// Shows the start text for 3.2 s of game time; an earlier copy is destroyed first so two never
	/// overlap.
	/// </summary>
	private IEnumerator play_AnimationTxtKaizhan()
	{
		if (!is_in_fight_scence())
		{
			yield break;
		}
		if ((bool)AnimationTxtKaizhan)
		{
			if ((bool)_AnimationTxtKaizhan)
			{
				Object.Destroy(_AnimationTxtKaizhan.gameObject);
			}
			_AnimationTxtKaizhan = (Transform)Object.Instantiate(AnimationTxtKaizhan);
			_AnimationTxtKaizhan.transform.parent = ModleAll;
			yield return new WaitForSeconds(3.2f);
			Object.Destroy(_AnimationTxtKaizhan.gameObject);
		}
	}

	/// <summary>
	/// Builds the win panel: unit info panels are hidden, and any old panel and the skip and speed
	/// buttons are destroyed before the new panel gets the result data.
	/// </summary>
	private void show_WinPanel(DynamicObject _v)
	{
		hide_all_peopel_2d_thing();
		if ((bool)WinPanel)
		{
			if ((bool)_WinPanel)
			{
				Object.Destroy(_WinPanel.gameObject);
			}
			if ((bool)_SkipViewBattleBt)
			{
				Object.Destroy(_SkipViewBattleBt.gameObject);
			}
			if ((bool)_Speed2sBt)
			{
				Object.Destroy(_Speed2sBt.gameObject);
			}
			_WinPanel = (Transform)Object.Instantiate(WinPanel);
			_WinPanel.transform.parent = ModleAll;
			FightWinFailPannelShowTextContent fwfpstcjs = (FightWinFailPannelShowTextContent)_WinPanel.GetComponent("FightWinFailPannelShowTextContent");
			fwfpstcjs.set_win_text_at_FightWinFailPannelShowTextContent(_v);
		}
	}

	/// <summary>
	/// Same steps as show_WinPanel with the fail prefab; the text component is filled through the
	/// same set_win_text method.
	/// </summary>
	private void show_FailPanel(DynamicObject _v)
	{
		hide_all_peopel_2d_thing();
		if ((bool)FailPanel)
		{
			if ((bool)_FailPanel)
			{
				Object.Destroy(_FailPanel.gameObject);
			}
			if ((bool)_SkipViewBattleBt)
			{
				Object.Destroy(_SkipViewBattleBt.gameObject);
			}
			if ((bool)_Speed2sBt)
			{
				Object.Destroy(_Speed2sBt.gameObject);
			}
			_FailPanel = (Transform)Object.Instantiate(FailPanel);
			_FailPanel.transform.parent = ModleAll;
			FightWinFailPannelShowTextContent _FightWinFailPannelShowTextContent = (FightWinFailPannelShowTextContent)_FailPanel.GetComponent("FightWinFailPannelShowTextContent");
			_FightWinFailPannelShowTextContent.set_win_text_at_FightWinFailPannelShowTextContent(_v);
		}
	}

	/// <summary>
	/// Turns off the Panel object of every spawned unit's InfoPanel so the 2D info does not draw
	/// over a result panel.
	/// </summary>
	private void hide_all_peopel_2d_thing()
	{
		for (int i = 0; i < People.Length; i++)
		{
			if ((bool)People[i])
			{
				InfoPanel _info = (InfoPanel)People[i].GetComponent("InfoPanel");
				_info.Panel.active = false;
			}
		}
	}

	/// <summary>
	/// Clears all per-fight state. Children are gathered first and destroyed afterwards, so the
	/// walk over ModleAll's children ends before any Destroy call. Then the unit array, panel
	/// references and wing records are reset, which makes check_location_has_wang false for every
	/// location.
	/// </summary>
	private void init_fight_scence()
	{
		List<GameObject> children = new List<GameObject>();
		// UnityRuntimeServices.GetEnumerator walks the direct children of ModleAll's transform.
		IEnumerator enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(ModleAll);
		while (enumerator.MoveNext())
		{
			object _child = enumerator.Current;
			Transform child = (Transform)((_child is Transform) ? _child : Boo.Lang.Runtime.RuntimeServices.Coerce(_child, typeof(Transform)));
			children.Add(child.gameObject);
		}
		children.ForEach(delegate(GameObject child)
		{
			Object.Destroy(child);
		});
		// A fresh array makes sure no slot still points at a unit that was just scheduled for
		// destruction.
		People = new Transform[PEOPLE_NUM];
		_AnimationTxtKaizhan = null;
		_FailPanel = null;
		_WinPanel = null;
		HasWangLocation = new int[2]
		{
			-1,
			-1
		};
		HasWangCount = 0;
	}

	/// <summary>
	/// Spawns one unit from the fields AniName, Location, Name, ShowWing and Hp (plus WingId and
	/// WingTexturename when ShowWing is true), sets its info panel and facing, then posts
	/// "add_finish" so the next unit can be sent. Location indexes People directly, so it must lie
	/// in 0–17.
	/// </summary>
	private void add_people_to_scence(DynamicObject _v)
	{
		string AniName = (string)Reflect.field(_v, "AniName");
		int Location = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(_v, "Location"));
		string Name = (string)Reflect.field(_v, "Name");
		bool ShowWing = Boo.Lang.Runtime.RuntimeServices.UnboxBoolean(Reflect.field(_v, "ShowWing"));
		int Hp = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(_v, "Hp"));
		// Remembers where the "baihu" unit stands so play_baihu_animation can drive its extra
		// child animation.
		if (AniName == "baihu")
		{
			baihuPos = Location;
		}
		DynamicObject _people_att = get_people_att_by_name(AniName);
		Transform _people_modle_3d = Goals.get_prefab_by_aniname(AniName);
		// The spawn point comes from the location grid; for example location 4 gives (XList[1],
		// YV, ZList[1]) = (3.08784, 0, -1.415099).
		People[Location] = (Transform)Object.Instantiate(_people_modle_3d, get_vector3_by_location(Location), Quaternion.identity);
		People[Location].transform.parent = ModleAll;
		InfoPanel _info = (InfoPanel)People[Location].GetComponent("InfoPanel");
		_info.cam3d = cam3d;
		_info.cam2d = cam2d;
		_info.Panel.BroadcastMessage("set_blood", Hp);
		ColorTextMain _name_jiaobenGO = (ColorTextMain)_info.Name.GetComponent(typeof(ColorTextMain));
		_name_jiaobenGO.Text = Name;
		_name_jiaobenGO.change_text(Name);
		// Sets the panel's z depth by row, so panels of nearer rows draw in front; see
		// change_people_panel_z_layer.
		change_people_panel_z_layer(_info.Panel, Location);
		Transform _people_3d = _info.Model3D;
		// Locations 0–8 form one side and get a yaw of -90°; 9 and up get +90°, so the two sides
		// face each other.
		if (Location < 9)
		{
			_people_3d.transform.localEulerAngles = new Vector3(0f, -90f, 0f);
		}
		else
		{
			_people_3d.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
		}
		Animation _people_ani = (Animation)_people_3d.GetComponent(typeof(Animation));
		_people_ani.Play("idle");
		// No effect unless this location is baihuPos.
		play_baihu_animation(Location, "idle");
		// HasWangLocation has only two slots, reset by init_fight_scence, so this branch expects
		// at most two winged units per fight.
		if (ShowWing)
		{
			HasWangLocation[HasWangCount] = Location;
			int WingId = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(_v, "WingId"));
			string WingTexturename = (string)Reflect.field(_v, "WingTexturename");
			role_wing_show(_people_3d, WingId, WingTexturename);
			HasWangCount++;
			// A missing "idle1" state gives a null lookup, which converts to false, so units
			// without that clip keep "idle".
			if ((bool)_people_ani["idle1"])
			{
				_people_ani.Play("idle1");
			}
		}
		// Called after the model is placed and turned, so the panel is laid out against the final
		// transform.
		_info.change_panel_postion();
		DynamicObject _e_return = new DynamicObject();
		Reflect.setField(_e_return, "EventNode", "UIFighter");
		Reflect.setField(_e_return, "EventType", "animation");
		Reflect.setField(_e_return, "EventFrom", "UIFighter");
		Reflect.setField(_e_return, "EventThingsName", "add_finish");
		Reflect.setField(_e_return, "EventParam", null);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _e_return);
	}

	/// <summary>
	/// Turns on the child named "chibang_" followed by the id, for example WingId 3 finds
	/// "chibang_3", and moves it to layer 30; if the child is missing nothing happens.
	/// </summary>
	private void role_wing_show(Transform Modle3D, int WingId, string WingTexturename)
	{
		Transform tmpWing = Modle3D.Find(Boo.Lang.Runtime.RuntimeServices.op_Addition("chibang_", WingId));
		if (!(tmpWing == null))
		{
			tmpWing.gameObject.layer = 30;
			tmpWing.active = true;
		}
	}

	/// <summary>
	/// Plays one action. When AimCenter is not empty, only the centre effect and target reactions
	/// are played and "PlayEnd" follows after 1 s. Otherwise the attacker moves to ToLocation,
	/// attacks, the HP bars update, targets at 0 HP are removed, the attacker returns and
	/// "play_finish" is posted. AimLocation, AimHp, Ceji and SkillEffect are read as lists;
	/// AimLocation and AimHp are read pairwise by index.
	/// </summary>
	private IEnumerator play_animation(DynamicObject _v)
	{
		int FromLocation = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(_v, "FromLocation"));
		int ToLocation = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(_v, "ToLocation"));
		object AimLocation = Reflect.field(_v, "AimLocation");
		string AnimationName = (string)Reflect.field(_v, "AnimationName");
		object AimAnimationName = Reflect.field(_v, "AimAnimationName");
		object Doggy = Reflect.field(_v, "Doggy");
		string EffectName = (string)Reflect.field(_v, "EffectName");
		string AimEffectName = (string)Reflect.field(_v, "AimEffectName");
		string people_name = (string)Reflect.field(_v, "AniName");
		float FromHp = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.field(_v, "FromHp"));
		object AimHp = Reflect.field(_v, "AimHp");
		object Ceji = Reflect.field(_v, "Ceji");
		object ChangeHp = Reflect.field(_v, "ChangeHp");
		object SkillEffect = Reflect.field(_v, "SkillEffect");
		string FxSkillName = (string)Reflect.field(_v, "FxSkillName");
		bool IsFatal = Boo.Lang.Runtime.RuntimeServices.UnboxBoolean(Reflect.field(_v, "Fatal"));
		bool IsCritical = Boo.Lang.Runtime.RuntimeServices.UnboxBoolean(Reflect.field(_v, "Critical"));
		string AttChangeHp = (string)Reflect.field(_v, "AttChangeHp");
		object AimCenter = Reflect.field(_v, "AimCenter");
		int i = 0;
		DynamicObject _people_att = get_people_att_by_name(people_name);
		int _aimCenter_len = 0;
		object obj = AimCenter;
		if (!(obj is Array))
		{
			obj = Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(Array));
		}
		_aimCenter_len = HxArray.getLength((Array)obj);
		// A non-empty AimCenter selects the centre branch, which never moves the attacker and ends
		// with PlayEnd instead of animation_end.
		if (_aimCenter_len != 0)
		{
			StartCoroutine(create_attack_effect(EffectName, ToLocation, FxSkillName));
			play_unAttack_animation(_v);
			yield return new WaitForSeconds(1f);
			on_AniFight_PlayEnd();
		}
		else
		{
			// Marks the attacker as moving for the whole action; the flag is cleared near the end
			// of this branch.
			Transform FromModel3D = ((InfoPanel)People[FromLocation].GetComponent("InfoPanel")).Model3D;
			InfoPanel info = (InfoPanel)People[FromLocation].GetComponent("InfoPanel");
			info.IsMove = true;
			// For an "attack2" action, any "jineng_effect(Clone)" child is removed from the
			// attacker before it moves.
			if (AnimationName == "attack2")
			{
				delete_jineng_effect(FromModel3D);
			}
			// move_time comes from the fixed table in get_people_att_by_name, so every move takes
			// 0.1 s of game time there and 0.1 s back.
			float move_time = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.field(_people_att, "move_time"));
			TweenPositionObject position1 = new TweenPositionObject();
			position1.tweenValue = get_vector3_by_location(ToLocation);
			position1.totalTime = move_time;
			UnityTween unitytween = (UnityTween)FromModel3D.GetComponent(typeof(UnityTween));
			unitytween.TweenPosition(position1);
			// The move tween runs on its own; this wait only lines the next step up with its end.
			yield return new WaitForSeconds(move_time);
			// "attack2" adds 0.2 s, the skill name text, a close-up via big_fight or big_fight2,
			// and 1.8 s more before the attack clip plays.
			if (AnimationName == "attack2")
			{
				yield return new WaitForSeconds(0.2f);
				create_aim_effect_text(FxSkillName);
				if (is_single_attack(FxSkillName))
				{
					StartCoroutine(big_fight(FromLocation, AimLocation));
				}
				else
				{
					StartCoroutine(big_fight2(FromLocation, AimLocation));
				}
				yield return new WaitForSeconds(1.8f);
			}
			Animation ani = (Animation)FromModel3D.GetComponent(typeof(Animation));
			ani.Play(AnimationName);
			play_baihu_animation(FromLocation, AnimationName);
			StartCoroutine(create_attack_effect(EffectName, ToLocation, FxSkillName));
			// Target reactions start together with the attack clip; play_unAttack_animation also
			// sets is_self_effect_show when there are no targets, so it must run before the check
			// below.
			play_unAttack_animation(_v);
			// With no targets, the effect is spawned on the attacker's own location.
			if (is_self_effect_show)
			{
				total_animation_time = 1f;
				StartCoroutine(create_aim_effect(AimEffectName, FromLocation));
			}
			// The attack clip length is the main wait; for example a 1.3 s clip with no self
			// effect makes total_animation_time at least 1.3 and delays the HP updates by 1.3 s.
			total_animation_time = Mathf.Max(total_animation_time, ani[AnimationName].clip.length);
			yield return new WaitForSeconds(ani[AnimationName].clip.length);
			int _location_len = 0;
			object obj2 = AimLocation;
			if (!(obj2 is Array))
			{
				obj2 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj2, typeof(Array));
			}
			_location_len = HxArray.getLength((Array)obj2);
			// The attacker's own HP bar is updated first, then each target's bar in list order.
			info.Panel.BroadcastMessage("set_blood", FromHp);
			for (i = 0; i < _location_len; i++)
			{
				object obj3 = AimLocation;
				if (!(obj3 is Array))
				{
					obj3 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj3, typeof(Array));
				}
				int _l_AimLocation = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(HxArray.getChildByIndex((Array)obj3, i));
				object obj4 = AimHp;
				if (!(obj4 is Array))
				{
					obj4 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj4, typeof(Array));
				}
				int _l_AimHp = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(HxArray.getChildByIndex((Array)obj4, i));
				InfoPanel _info_aim = (InfoPanel)People[_l_AimLocation].GetComponent("InfoPanel");
				_info_aim.Panel.BroadcastMessage("set_blood", _l_AimHp);
				// A target at exactly 0 HP is removed after 0.2 s, and each removal adds its own
				// 0.2 s to the loop, so two defeated targets delay the return by 0.4 s.
				if (_l_AimHp == 0)
				{
					yield return new WaitForSeconds(0.2f);
					if ((bool)People[_l_AimLocation])
					{
						Object.Destroy(People[_l_AimLocation].gameObject);
					}
				}
			}
			// AttChangeHp is the text shown over the attacker's own panel.
			StartCoroutine_Auto(create_drop_effect(info.Panel, AttChangeHp));
			TweenPositionObject position2 = new TweenPositionObject();
			position2.tweenValue = get_vector3_by_location(FromLocation);
			position2.totalTime = move_time;
			unitytween.TweenPosition(position2);
			// Returns the attacker to idle after the move back starts, using "idle1" for a winged
			// unit that has that state; the baihu child follows.
			if ((bool)ani)
			{
				if (check_location_has_wang(FromLocation) && (bool)ani["idle1"])
				{
					ani.CrossFade("idle1", 0.2f);
				}
				else
				{
					ani.CrossFade("idle", 0.2f);
				}
				play_baihu_animation(FromLocation, "idle");
			}
			// Every location in Ceji that still holds a unit gets the Ceji effect attached to its
			// model.
			int _Ceji_len = 0;
			object obj5 = Ceji;
			if (!(obj5 is Array))
			{
				obj5 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj5, typeof(Array));
			}
			_Ceji_len = HxArray.getLength((Array)obj5);
			for (i = 0; i < _Ceji_len; i++)
			{
				object obj6 = Ceji;
				if (!(obj6 is Array))
				{
					obj6 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj6, typeof(Array));
				}
				int _l_Ceji = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(HxArray.getChildByIndex((Array)obj6, i));
				if (People[_l_Ceji] == null)
				{
					continue;
				}
				Transform __l_CejiAimModel3D = ((InfoPanel)People[_l_Ceji].GetComponent("InfoPanel")).Model3D;
				StartCoroutine_Auto(create_ceji_effect(__l_CejiAimModel3D));
			}
			int _SkillEffect_len = 0;
			object obj7 = SkillEffect;
			if (!(obj7 is Array))
			{
				obj7 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj7, typeof(Array));
			}
			_SkillEffect_len = HxArray.getLength((Array)obj7);
			// SkillEffect is read as one flag per People slot: entry i belongs to location i, and
			// a true flag adds the jineng effect to that unit unless it already has one.
			for (i = 0; i < _SkillEffect_len; i++)
			{
				object obj8 = SkillEffect;
				if (!(obj8 is Array))
				{
					obj8 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj8, typeof(Array));
				}
				bool _l__SkillEffect = Boo.Lang.Runtime.RuntimeServices.UnboxBoolean(HxArray.getChildByIndex((Array)obj8, i));
				if (People[i] == null)
				{
					continue;
				}
				Transform __l_SkillEffectAimModel3D = ((InfoPanel)People[i].GetComponent("InfoPanel")).Model3D;
				if (_l__SkillEffect)
				{
					StartCoroutine_Auto(create_jineng_effect(__l_SkillEffectAimModel3D));
				}
			}
			// Clears the flags this action set before the last 0.5 s wait and the completion
			// message.
			info.IsMove = false;
			is_self_effect_show = false;
			yield return new WaitForSeconds(0.5f);
			// Posts "play_finish" so the next action can be sent.
			animation_end();
		}
	}

	/// <summary>
	/// Cross-fades each living unit back to idle, using "idle1" for winged ones that have it.
	/// </summary>
	private void people_all_peopel_idle_ani()
	{
		for (int i = 0; i < People.Length; i++)
		{
			if (!People[i])
			{
				continue;
			}
			InfoPanel _Info = (InfoPanel)People[i].GetComponent("InfoPanel");
			Animation _ani = (Animation)_Info.Model3D.GetComponent(typeof(Animation));
			// Units whose current clip is "die" stay in that pose; play_aim_animaiton sets the
			// clip, which is what makes this check work.
			if (_ani.clip.name != "die")
			{
				if (check_location_has_wang(i) && (bool)_ani["idle1"])
				{
					_ani.CrossFade("idle1", 0.2f);
				}
				else
				{
					_ani.CrossFade("idle", 0.2f);
				}
			}
		}
	}

	/// <summary>
	/// Close-up for skills listed by is_single_attack: big_fight_sub shows the attacker only, after
	/// 1.2 s the camera rig moves to the attacker and the targets are shown too, and after 1.3 s
	/// more everything is restored. The whole close-up takes 2.5 s of game time.
	/// </summary>
	public virtual IEnumerator big_fight(int FromLocation, object AimLocation)
	{
		Transform sp_fight_camera = null;
		sp_fight_camera = cam3d_big_fight.transform.parent.parent;
		big_fight_sub(FromLocation, AimLocation);
		if ((bool)People[FromLocation])
		{
			InfoPanel info_jiaoben = (InfoPanel)People[FromLocation].GetComponent("InfoPanel");
			// If the attacker is gone, the rig is not moved and only the later restore steps run.
			yield return new WaitForSeconds(1.2f);
			sp_fight_camera.position = info_jiaoben.Model3D.position;
			switch_people(FromLocation, AimLocation, true);
		}
		yield return new WaitForSeconds(1.3f);
		switch_people(FromLocation, AimLocation, false);
		switch_big_finght_camera(false);
		people_all_peopel_idle_ani();
	}

	/// <summary>
	/// Shorter close-up for the other skills: attacker only for 1.2 s, then all units, the normal
	/// cameras and idle poses come back.
	/// </summary>
	public virtual IEnumerator big_fight2(int FromLocation, object AimLocation)
	{
		big_fight_sub(FromLocation, AimLocation);
		yield return new WaitForSeconds(1.2f);
		switch_people(FromLocation, AimLocation, false);
		switch_big_finght_camera(false);
		people_all_peopel_idle_ani();
	}

	/// <summary>
	/// Shows only the attacker and places the close-up camera rig (the grandparent of
	/// cam3d_big_fight) at the attacker's "SpPoint" child, or at the model itself if that child is
	/// missing, then plays the rig's Animation.
	/// </summary>
	public virtual void big_fight_sub(int FromLocation, object AimLocation)
	{
		Transform sp_fight_camera = null;
		sp_fight_camera = cam3d_big_fight.transform.parent.parent;
		show_sp_people_only(FromLocation);
		if ((bool)People[FromLocation])
		{
			InfoPanel _info = (InfoPanel)People[FromLocation].GetComponent("InfoPanel");
			Transform SpPointTransform = _info.Model3D.Find("SpPoint");
			if ((bool)SpPointTransform)
			{
				sp_fight_camera.position = SpPointTransform.position;
			}
			else
			{
				sp_fight_camera.position = _info.Model3D.position;
			}
			Quaternion _quaternion = Quaternion.identity;
			// Left-side attackers (locations below 9) turn the rig 180°; the right side keeps 0°.
			if (FromLocation < 9)
			{
				_quaternion.eulerAngles = new Vector3(0f, 180f, 0f);
				sp_fight_camera.rotation = _quaternion;
			}
			else
			{
				_quaternion.eulerAngles = new Vector3(0f, 0f, 0f);
				sp_fight_camera.rotation = _quaternion;
			}
		}
		// The camera switch and the rig animation run even when the attacker slot is empty.
		switch_big_finght_camera(true);
		((Animation)sp_fight_camera.GetComponent("Animation")).Play();
	}

	/// <summary>
	/// During a close-up the normal 3D and 2D cameras are off and JinBaoText is on; false reverses
	/// all four.
	/// </summary>
	public virtual void switch_big_finght_camera(bool isstart)
	{
		if (isstart)
		{
			cam3d.gameObject.active = false;
			cam3d_big_fight.gameObject.active = true;
			JinBaoText.gameObject.active = true;
			cam2d.gameObject.active = false;
			return;
		}
		cam3d.gameObject.active = true;
		cam3d_big_fight.gameObject.active = false;
		JinBaoText.gameObject.active = false;
		cam2d.gameObject.active = true;
	}

	/// <summary>
	/// Swaps the normal 3D camera for the roll camera; the 2D camera is left unchanged.
	/// </summary>
	public virtual void switch_roll_camera(bool isstart)
	{
		if (isstart)
		{
			cam3d.gameObject.active = false;
			cam3d_roll.gameObject.active = true;
		}
		else
		{
			cam3d.gameObject.active = true;
			cam3d_roll.gameObject.active = false;
		}
	}

	/// <summary>
	/// Hides every unit, then shows only the attacker in idle; targets are added later by
	/// switch_people.
	/// </summary>
	public virtual void show_sp_people_only(int FromLocation)
	{
		show_hide_all_people(false);
		if (People[FromLocation] != null)
		{
			People[FromLocation].gameObject.active = true;
			InfoPanel _info = (InfoPanel)People[FromLocation].GetComponent("InfoPanel");
			_info.Model3D.animation.Play("idle");
		}
	}

	/// <summary>
	/// With isstart set, all units are hidden and only the targets and the attacker are shown again
	/// in idle; with false every unit is shown again.
	/// </summary>
	public virtual void switch_people(int FromLocation, object AimLocation, bool isstart)
	{
		InfoPanel _info = null;
		if (isstart)
		{
			show_hide_all_people(false);
			object obj = AimLocation;
			if (!(AimLocation is Array))
			{
				obj = Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(Array));
			}
			int _len = HxArray.getLength((Array)obj);
			for (int i = 0; i < _len; i++)
			{
				object obj2 = AimLocation;
				if (!(AimLocation is Array))
				{
					obj2 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj2, typeof(Array));
				}
				int _l_AimLocation = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(HxArray.getChildByIndex((Array)obj2, i));
				if (People[_l_AimLocation] != null)
				{
					People[_l_AimLocation].gameObject.active = true;
					_info = (InfoPanel)People[_l_AimLocation].GetComponent("InfoPanel");
					_info.Model3D.animation.Play("idle");
				}
			}
			if (People[FromLocation] != null)
			{
				People[FromLocation].gameObject.active = true;
				_info = (InfoPanel)People[FromLocation].GetComponent("InfoPanel");
				_info.Model3D.animation.Play("idle");
			}
		}
		else
		{
			show_hide_all_people(true);
		}
	}

	/// <summary>
	/// Sets every occupied slot active or inactive; empty slots are skipped.
	/// </summary>
	public virtual void show_hide_all_people(bool isshow)
	{
		for (int i = 0; i < 18; i++)
		{
			if (People[i] != null)
			{
				People[i].gameObject.active = isshow;
			}
		}
	}

	/// <summary>
	/// Starts the hit reaction of every target. The target list is AimCenter when that is not
	/// empty, otherwise AimLocation. AimAnimationName, ChangeHp and, in the AimLocation case, Doggy
	/// are read with the same index as the chosen list.
	/// </summary>
	public virtual void play_unAttack_animation(DynamicObject _v)
	{
		int FromLocation = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(_v, "FromLocation"));
		int ToLocation = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(_v, "ToLocation"));
		object AimLocation = Reflect.field(_v, "AimLocation");
		string AnimationName = (string)Reflect.field(_v, "AnimationName");
		object AimAnimationName = Reflect.field(_v, "AimAnimationName");
		object Doggy = Reflect.field(_v, "Doggy");
		string EffectName = (string)Reflect.field(_v, "EffectName");
		string AimEffectName = (string)Reflect.field(_v, "AimEffectName");
		string people_name = (string)Reflect.field(_v, "AniName");
		float FromHp = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.field(_v, "FromHp"));
		object AimHp = Reflect.field(_v, "AimHp");
		object Ceji = Reflect.field(_v, "Ceji");
		object ChangeHp = Reflect.field(_v, "ChangeHp");
		object SkillEffect = Reflect.field(_v, "SkillEffect");
		string FxSkillName = (string)Reflect.field(_v, "FxSkillName");
		bool Fatal = Boo.Lang.Runtime.RuntimeServices.UnboxBoolean(Reflect.field(_v, "Fatal"));
		bool Critical = Boo.Lang.Runtime.RuntimeServices.UnboxBoolean(Reflect.field(_v, "Critical"));
		string AttChangeHp = (string)Reflect.field(_v, "AttChangeHp");
		object AimCenter = Reflect.field(_v, "AimCenter");
		int i = 0;
		DynamicObject _people_att = get_people_att_by_name(people_name);
		int _c_len = 0;
		object obj = AimCenter;
		if (!(AimCenter is Array))
		{
			obj = Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(Array));
		}
		_c_len = HxArray.getLength((Array)obj);
		int _AimLocation_len = 0;
		object obj2 = AimLocation;
		if (!(AimLocation is Array))
		{
			obj2 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj2, typeof(Array));
		}
		_AimLocation_len = HxArray.getLength((Array)obj2);
		int _unattack_len = 0;
		Transform unattack_model_3d = null;
		// The attacker's model is looked up only in the AimLocation case; create_ceji_text is
		// called only in that case too.
		if (_c_len != 0)
		{
			_unattack_len = _c_len;
		}
		else
		{
			_unattack_len = _AimLocation_len;
			unattack_model_3d = ((InfoPanel)People[FromLocation].GetComponent("InfoPanel")).Model3D;
		}
		// An empty target list is how play_animation learns to show the effect on the attacker.
		if (_unattack_len == 0)
		{
			is_self_effect_show = true;
		}
		for (i = 0; i < _unattack_len; i++)
		{
			int __l_SkillEffectAimLocation;
			if (_c_len != 0)
			{
				object obj3 = AimCenter;
				if (!(AimCenter is Array))
				{
					obj3 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj3, typeof(Array));
				}
				__l_SkillEffectAimLocation = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(HxArray.getChildByIndex((Array)obj3, i));
			}
			else
			{
				object obj4 = AimLocation;
				if (!(AimLocation is Array))
				{
					obj4 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj4, typeof(Array));
				}
				__l_SkillEffectAimLocation = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(HxArray.getChildByIndex((Array)obj4, i));
			}
			InfoPanel _info_aimClone = (InfoPanel)People[__l_SkillEffectAimLocation].GetComponent("InfoPanel");
			Transform _info_aim = _info_aimClone.Model3D;
			object obj5 = AimAnimationName;
			if (!(AimAnimationName is Array))
			{
				obj5 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj5, typeof(Array));
			}
			object obj6 = HxArray.getChildByIndex((Array)obj5, i);
			if (!(obj6 is string))
			{
				obj6 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj6, typeof(string));
			}
			string tmpAimAnimationName = (string)obj6;
			Animation _ani = (Animation)_info_aim.GetComponent(typeof(Animation));
			// The reaction timings come from the fixed table: for "unattack" the reaction starts
			// after 0.2 s and counts as 1 s; for "die" 0.5 s and 1.5 s.
			float _l_begin_start_animation_time = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.field(_people_att, tmpAimAnimationName + "_begin_time"));
			float _l_total_animation_time = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.field(_people_att, tmpAimAnimationName + "_time"));
			StartCoroutine(play_aim_animaiton(_ani, tmpAimAnimationName, _l_begin_start_animation_time, _l_total_animation_time, __l_SkillEffectAimLocation));
			total_animation_time = Mathf.Max(_l_total_animation_time, total_animation_time);
			StartCoroutine(create_aim_effect(AimEffectName, __l_SkillEffectAimLocation));
			// Hit texts appear only for normal targets other than the attacker itself; "dodgy"
			// shows the ShanbiText clone, anything else shows the Ceji text plus the Critical and
			// Fatal texts when those flags are set.
			if (FromLocation != __l_SkillEffectAimLocation && _c_len == 0)
			{
				object obj7 = Doggy;
				if (!(Doggy is Array))
				{
					obj7 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj7, typeof(Array));
				}
				object obj8 = HxArray.getChildByIndex((Array)obj7, i);
				if (!(obj8 is string))
				{
					obj8 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj8, typeof(string));
				}
				string tmpDoggy = (string)obj8;
				if (tmpDoggy == "dodgy")
				{
					StartCoroutine_Auto(create_shanbi_text(_info_aimClone.Panel));
				}
				else
				{
					StartCoroutine_Auto(create_ceji_text(_info_aimClone.Panel, unattack_model_3d));
					if (Critical)
					{
						StartCoroutine_Auto(create_baoji_text(_info_aimClone.Panel));
					}
					if (Fatal)
					{
						StartCoroutine_Auto(create_poji_text(_info_aimClone.Panel));
					}
				}
			}
			// Every target, including a dodging one, gets its ChangeHp text.
			object obj9 = ChangeHp;
			if (!(ChangeHp is Array))
			{
				obj9 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj9, typeof(Array));
			}
			object obj10 = HxArray.getChildByIndex((Array)obj9, i);
			if (!(obj10 is string))
			{
				obj10 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj10, typeof(string));
			}
			string tmpChangeHp = (string)obj10;
			StartCoroutine_Auto(create_drop_effect(_info_aimClone.Panel, tmpChangeHp));
		}
	}

	/// <summary>
	/// Tells the other side one action is done so it can send the next.
	/// </summary>
	private void animation_end()
	{
		DynamicObject _e_return = new DynamicObject();
		Reflect.setField(_e_return, "EventNode", "UIFighter");
		Reflect.setField(_e_return, "EventType", "animation");
		Reflect.setField(_e_return, "EventFrom", "UIFighter");
		Reflect.setField(_e_return, "EventThingsName", "play_finish");
		Reflect.setField(_e_return, "EventParam", null);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _e_return);
	}

	/// <summary>
	/// Builds a fixed table of animation timings in seconds. Keys follow the pattern
	/// "&lt;clip&gt;_time" and "&lt;clip&gt;_begin_time", which play_unAttack_animation builds from
	/// the reaction clip name, plus "move_time" for the attacker's move.
	/// </summary>
	private DynamicObject get_people_att_by_name(string _v)
	{
		DynamicObject people_att = new DynamicObject();
		Reflect.setField(people_att, "idle_time", 1);
		Reflect.setField(people_att, "attack1_time", 1);
		Reflect.setField(people_att, "attack2_time", 1);
		Reflect.setField(people_att, "die_time", 1.5f);
		Reflect.setField(people_att, "unattack_time", 1);
		Reflect.setField(people_att, "idle_begin_time", 1);
		Reflect.setField(people_att, "attack1_begin_time", 1);
		Reflect.setField(people_att, "attack2_begin_time", 1);
		Reflect.setField(people_att, "die_begin_time", 0.5f);
		Reflect.setField(people_att, "unattack_begin_time", 0.2f);
		Reflect.setField(people_att, "move_time", 0.1f);
		return people_att;
	}

	/// <summary>
	/// The integer Random.Range excludes its upper bound, so the result lies in 0–13.
	/// </summary>
	private int get_effect_index_by_name(string _v)
	{
		return Random.Range(0, 14);
	}

	/// <summary>
	/// Waits the reaction's start delay, cross-fades to the clip and records it as the current clip
	/// so people_all_peopel_idle_ani can spot "die". Any other clip returns to idle (or "idle1"
	/// when winged) after the clip's length; "die" is held.
	/// </summary>
	private IEnumerator play_aim_animaiton(Animation ani2, string _l_AimAnimationName, float _l_begin_start_animation_time, float _l_total_animation_time, int __l_AimLocation)
	{
		yield return new WaitForSeconds(_l_begin_start_animation_time);
		if ((bool)ani2)
		{
			ani2.CrossFade(_l_AimAnimationName, 0.2f);
			// Setting clip lets later code read the unit's current state from clip.name.
			ani2.clip = ani2[_l_AimAnimationName].clip;
			play_baihu_animation(__l_AimLocation, _l_AimAnimationName);
		}
		if (_l_AimAnimationName != "die")
		{
			yield return new WaitForSeconds(ani2[_l_AimAnimationName].length);
			if ((bool)ani2)
			{
				ani2.Play("idle");
				if (check_location_has_wang(__l_AimLocation) && (bool)ani2["idle1"])
				{
					ani2.CrossFade("idle1", 0.2f);
				}
				play_baihu_animation(__l_AimLocation, "idle");
			}
		}
	}

	/// <summary>
	/// The "baihu" unit has a second animated child, "baihu_hu", that must play the same clip name
	/// as the main model; every other location is ignored.
	/// </summary>
	private void play_baihu_animation(int __l_AimLocation, string _animationName)
	{
		if (baihuPos == __l_AimLocation)
		{
			InfoPanel _InfoPanel = (InfoPanel)People[baihuPos].GetComponent("InfoPanel");
			Transform _people_3d = _InfoPanel.Model3D;
			Animation _ani11 = (Animation)_people_3d.Find("baihu_hu").GetComponent(typeof(Animation));
			_ani11.Play(_animationName);
		}
	}

	/// <summary>
	/// Spawns a hit effect at a location's grid position after 0.2 s; a null name falls back to
	/// "fx_hurt_base_new". It is parented to ModleAll, so it goes away when the scene is cleared.
	/// </summary>
	private IEnumerator create_aim_effect(string _EffectName, int AimLocation)
	{
		if (_EffectName == null)
		{
			_EffectName = "fx_hurt_base_new";
		}
		yield return new WaitForSeconds(0.2f);
		Transform _effect_transform = (Transform)Object.Instantiate(Goals.get_prefab_battle_effect_by_aniname(_EffectName), get_vector3_by_location(AimLocation), Quaternion.identity);
		_effect_transform.transform.parent = ModleAll;
	}

	/// <summary>
	/// The lookup matches the name Unity gives a clone, the prefab name plus "(Clone)", so it finds
	/// effects made by create_jineng_effect when the JinengEffect prefab is named "jineng_effect".
	/// </summary>
	private void delete_jineng_effect(Transform _parent)
	{
		Transform _yisheng_jineng_effect = _parent.FindChild("jineng_effect(Clone)");
		if (!(_yisheng_jineng_effect == null))
		{
			Object.Destroy(_yisheng_jineng_effect.gameObject);
		}
	}

	/// <summary>
	/// Waits one frame, then attaches one JinengEffect clone at the model's origin; the name check
	/// prevents a second copy on the same model.
	/// </summary>
	private IEnumerator create_jineng_effect(Transform _parent)
	{
		yield return null;
		Transform _JinengEffect = _parent.FindChild("jineng_effect(Clone)");
		if (_JinengEffect == null)
		{
			_JinengEffect = (Transform)Object.Instantiate(JinengEffect);
			_JinengEffect.transform.parent = _parent;
			_JinengEffect.localPosition = new Vector3(0f, 0f, 0f);
		}
	}

	/// <summary>
	/// Waits one frame, then attaches a Ceji clone slightly above the model's origin;
	/// create_ceji_text later looks for this clone by name.
	/// </summary>
	private IEnumerator create_ceji_effect(Transform _parent)
	{
		yield return null;
		Transform _CejiEffect = (Transform)Object.Instantiate(CejiEffect);
		_CejiEffect.transform.parent = _parent;
		_CejiEffect.localPosition = new Vector3(0f, 0.03f, 0f);
	}

	/// <summary>
	/// The Ceji text is shown over the target's panel only if the attacker's model holds a
	/// "Ceji(Clone)" child, and it is removed after 1 s.
	/// </summary>
	private IEnumerator create_ceji_text(Transform _parent, Transform _model_parent)
	{
		yield return null;
		Transform _ceji_effect = _model_parent.FindChild("Ceji(Clone)");
		if ((bool)_ceji_effect)
		{
			Transform _CejiText = (Transform)Object.Instantiate(CejiText);
			_CejiText.transform.parent = _parent;
			_CejiText.localPosition = new Vector3(-0.5575314f, 0.1454434f, 0f);
			yield return new WaitForSeconds(1f);
			if (_CejiText != null)
			{
				Object.Destroy(_CejiText.gameObject);
			}
		}
	}

	/// <summary>
	/// The dodge text sits at the same panel offset as the Ceji text and is removed after 1 s.
	/// </summary>
	private IEnumerator create_shanbi_text(Transform _parent)
	{
		yield return null;
		if ((bool)ShanbiText)
		{
			Transform _ShanbiText = (Transform)Object.Instantiate(ShanbiText);
			_ShanbiText.transform.parent = _parent;
			_ShanbiText.localPosition = new Vector3(-0.5575314f, 0.1454434f, 0f);
			yield return new WaitForSeconds(1f);
			if (_ShanbiText != null)
			{
				Object.Destroy(_ShanbiText.gameObject);
			}
		}
	}

	/// <summary>
	/// Shown 0.1 s after the hit, one step above the dodge and Ceji offset, so both can show at
	/// once.
	/// </summary>
	private IEnumerator create_baoji_text(Transform _parent)
	{
		yield return new WaitForSeconds(0.1f);
		if ((bool)BaojiText)
		{
			Transform _BaojiText = (Transform)Object.Instantiate(BaojiText);
			_BaojiText.transform.parent = _parent;
			_BaojiText.localPosition = new Vector3(-0.5575314f, 0.4266342f, 0f);
			yield return new WaitForSeconds(1f);
			if (_BaojiText != null)
			{
				Object.Destroy(_BaojiText.gameObject);
			}
		}
	}

	/// <summary>
	/// Shown at the highest of the three offsets, above the BaojiText clone, for the same 1 s.
	/// </summary>
	private IEnumerator create_poji_text(Transform _parent)
	{
		yield return new WaitForSeconds(0.1f);
		if ((bool)PojiText)
		{
			Transform _PojiText = (Transform)Object.Instantiate(PojiText);
			_PojiText.transform.parent = _parent;
			_PojiText.localPosition = new Vector3(-0.5575314f, 0.707825f, 0f);
			yield return new WaitForSeconds(1f);
			if (_PojiText != null)
			{
				Object.Destroy(_PojiText.gameObject);
			}
		}
	}

	/// <summary>
	/// Creates the HP change text hidden, shows it after 0.3 s at the panel's world position with
	/// text _t, and destroys it 1 s later. The text, position and cleanup are applied only if
	/// _parent still exists at that point.
	/// </summary>
	private IEnumerator create_drop_effect(Transform _parent, string _t)
	{
		Transform _DropEffect = (Transform)Object.Instantiate(DropHpEffect);
		// Starting inactive keeps it from appearing at the prefab's own position before it is
		// moved.
		_DropEffect.active = false;
		yield return new WaitForSeconds(0.3f);
		_DropEffect.active = true;
		if ((bool)_parent)
		{
			_DropEffect.transform.position = _parent.transform.position;
			TextMesh _Text = (TextMesh)_DropEffect.transform.Find("DropHp/hp").GetComponent(typeof(TextMesh));
			_Text.text = _t;
			yield return new WaitForSeconds(1f);
			if (_DropEffect != null)
			{
				Object.Destroy(_DropEffect.gameObject);
			}
		}
	}

	/// <summary>
	/// Attaches the Ceji effect to every occupied location in the list; empty slots are skipped.
	/// </summary>
	private void start_ceji(object Ceji)
	{
		object obj = Ceji;
		if (!(Ceji is Array))
		{
			obj = Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(Array));
		}
		int _len = HxArray.getLength((Array)obj);
		for (int i = 0; i < _len; i++)
		{
			object obj2 = Ceji;
			if (!(Ceji is Array))
			{
				obj2 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj2, typeof(Array));
			}
			int _l_Ceji = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(HxArray.getChildByIndex((Array)obj2, i));
			if (People[_l_Ceji] == null)
			{
				continue;
			}
			Transform tmpCejiModel3D = ((InfoPanel)People[_l_Ceji].GetComponent("InfoPanel")).Model3D;
			StartCoroutine_Auto(create_ceji_effect(tmpCejiModel3D));
		}
	}

	/// <summary>
	/// Skill names that get the longer close-up in big_fight; any other name, including null, uses
	/// big_fight2.
	/// </summary>
	private bool is_single_attack(string _EffectName)
	{
		switch (_EffectName)
		{
		case "fx_24":
		case "fx_23":
		case "fx_5":
		case "fx_12":
		case "fx_20":
		case "fx_17":
		case "fx_7":
		case "fx_6":
		case "fx_14":
		case "fx_19":
		case "fx_1":
		case "fx_15":
		case "fx_16":
			return true;
		}
		return false;
	}

	/// <summary>
	/// Picks the skill name image for the close-up text: each known skill maps to sprite
	/// coordinates on JinBaoTextFxName's tile sprite, for example "fx_3" gives (241, 0). -100 marks
	/// an unknown name, which leaves the sprite unchanged and skips the camera shake.
	/// </summary>
	private void create_aim_effect_text(string _EffectName)
	{
		int _x = -100;
		int _y = -100;
		switch (_EffectName)
		{
		case "fx_20":
			_x = 0;
			_y = 488;
			break;
		case "fx_3":
			_x = 241;
			_y = 0;
			break;
		case "fx_4":
			_x = 241;
			_y = 61;
			break;
		case "fx_13":
			_x = 240;
			_y = 671;
			break;
		case "fx_15":
			_x = 0;
			_y = 244;
			break;
		case "fx_17":
			_x = 0;
			_y = 366;
			break;
		case "fx_9":
			_x = 241;
			_y = 427;
			break;
		case "fx_8":
			_x = 241;
			_y = 366;
			break;
		case "fx_12":
			_x = 0;
			_y = 122;
			break;
		case "fx_10":
			_x = 0;
			_y = 61;
			break;
		case "fx_2":
			_x = 0;
			_y = 427;
			break;
		case "fx_16":
			_x = 0;
			_y = 305;
			break;
		case "fx_14":
			_x = 0;
			_y = 183;
			break;
		case "fx_19":
			_x = 240;
			_y = 794;
			break;
		case "fx_6":
			_x = 241;
			_y = 183;
			break;
		case "fx_11":
			_x = 241;
			_y = 488;
			break;
		case "fx_7":
			_x = 241;
			_y = 244;
			break;
		case "fx_18":
			_x = 240;
			_y = 732;
			break;
		case "fx_1":
			_x = 0;
			_y = 0;
			break;
		case "fx_5":
			_x = 241;
			_y = 122;
			break;
		case "fx_22":
			_x = 240;
			_y = 854;
			break;
		case "fx_21":
			_x = 0;
			_y = 549;
			break;
		case "fx_28":
			_x = 0;
			_y = 915;
			break;
		case "fx_25":
			_x = 0;
			_y = 671;
			break;
		case "fx_26":
			_x = 0;
			_y = 732;
			break;
		case "fx_23":
			_x = 0;
			_y = 610;
			break;
		case "fx_27":
			_x = 0;
			_y = 794;
			break;
		case "fx_24":
			_x = 242;
			_y = 915;
			break;
		}
		if (_x != -100)
		{
			The_2D_Tile_Sprite_MeshUV _The_2D_Tile_Sprite_MeshUV = (The_2D_Tile_Sprite_MeshUV)JinBaoTextFxName.GetComponent("The_2D_Tile_Sprite_MeshUV");
			_The_2D_Tile_Sprite_MeshUV.SpriteX = _x;
			_The_2D_Tile_Sprite_MeshUV.SpriteY = _y;
			_The_2D_Tile_Sprite_MeshUV.set_mesh_uv();
			cam3d.animation.Play("ShockCamera");
		}
	}

	/// <summary>
	/// A null effect name ends at once; any other name ends after 0.1 s without creating anything.
	/// </summary>
	private IEnumerator create_attack_effect(string _EffectName, int AimLocation, string _FxSkillName)
	{
		if (_EffectName == null)
		{
			yield break;
		}
		yield return new WaitForSeconds(0.1f);
	}

	/// <summary>
	/// Maps a location to its grid position: 0–8 use XList 0–2, 9–17 use XList 4–6, and 18–20 use
	/// the middle column XList 3, in each case with rows from ZList. Any other value returns
	/// Vector3.zero.
	/// </summary>
	private Vector3 get_vector3_by_location(int _v)
	{
		Vector3 _return = default(Vector3);
		switch (_v)
		{
		case 0:
			_return = new Vector3(XList[0], YV, ZList[0]);
			break;
		case 1:
			_return = new Vector3(XList[1], YV, ZList[0]);
			break;
		case 2:
			_return = new Vector3(XList[2], YV, ZList[0]);
			break;
		case 3:
			_return = new Vector3(XList[0], YV, ZList[1]);
			break;
		case 4:
			_return = new Vector3(XList[1], YV, ZList[1]);
			break;
		case 5:
			_return = new Vector3(XList[2], YV, ZList[1]);
			break;
		case 6:
			_return = new Vector3(XList[0], YV, ZList[2]);
			break;
		case 7:
			_return = new Vector3(XList[1], YV, ZList[2]);
			break;
		case 8:
			_return = new Vector3(XList[2], YV, ZList[2]);
			break;
		case 9:
			_return = new Vector3(XList[4], YV, ZList[0]);
			break;
		case 10:
			_return = new Vector3(XList[5], YV, ZList[0]);
			break;
		case 11:
			_return = new Vector3(XList[6], YV, ZList[0]);
			break;
		case 12:
			_return = new Vector3(XList[4], YV, ZList[1]);
			break;
		case 13:
			_return = new Vector3(XList[5], YV, ZList[1]);
			break;
		case 14:
			_return = new Vector3(XList[6], YV, ZList[1]);
			break;
		case 15:
			_return = new Vector3(XList[4], YV, ZList[2]);
			break;
		case 16:
			_return = new Vector3(XList[5], YV, ZList[2]);
			break;
		case 17:
			_return = new Vector3(XList[6], YV, ZList[2]);
			break;
		case 18:
			_return = new Vector3(XList[3], YV, ZList[0]);
			break;
		case 19:
			_return = new Vector3(XList[3], YV, ZList[1]);
			break;
		case 20:
			_return = new Vector3(XList[3], YV, ZList[2]);
			break;
		}
		return _return;
	}

	/// <summary>
	/// True when the location was recorded as winged in this fight; -1 entries never match a valid
	/// location.
	/// </summary>
	private bool check_location_has_wang(int _location)
	{
		for (int i = 0; i < HasWangLocation.Length; i++)
		{
			if (HasWangLocation[i] == _location)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Sets the panel's world z by row: locations 0–2 and 9–11 (ZList[0] row) get -30, 3–5 and
	/// 12–14 get -20, 6–8 and 15–17 get -10, and anything else keeps its z.
	/// </summary>
	private void change_people_panel_z_layer(Transform _Panel, int _people_location)
	{
		switch (_people_location)
		{
		case 0:
		case 1:
		case 2:
			_Panel.transform.position = new Vector3(_Panel.transform.position.x, _Panel.transform.position.y, -30f);
			break;
		}
		switch (_people_location)
		{
		case 9:
		case 10:
		case 11:
			_Panel.transform.position = new Vector3(_Panel.transform.position.x, _Panel.transform.position.y, -30f);
			break;
		}
		switch (_people_location)
		{
		case 3:
		case 4:
		case 5:
			_Panel.transform.position = new Vector3(_Panel.transform.position.x, _Panel.transform.position.y, -20f);
			break;
		}
		switch (_people_location)
		{
		case 12:
		case 13:
		case 14:
			_Panel.transform.position = new Vector3(_Panel.transform.position.x, _Panel.transform.position.y, -20f);
			break;
		}
		switch (_people_location)
		{
		case 6:
		case 7:
		case 8:
			_Panel.transform.position = new Vector3(_Panel.transform.position.x, _Panel.transform.position.y, -10f);
			break;
		}
		switch (_people_location)
		{
		case 15:
		case 16:
		case 17:
			_Panel.transform.position = new Vector3(_Panel.transform.position.x, _Panel.transform.position.y, -10f);
			break;
		}
	}

	/// <summary>
	/// Writes TimeScale every physics step, so it wins over any other write to Time.timeScale.
	/// WaitForSeconds counts scaled time, so at 2 every delay in this class takes half the real
	/// time.
	/// </summary>
	public virtual void FixedUpdate()
	{
		Time.timeScale = TimeScale;
	}

	/// <summary>
	/// true applies double speed only when the player has it switched on; false always returns to
	/// normal speed, as "Hide" does on leaving.
	/// </summary>
	public virtual void on_ChangeFightAnimationRate(Notification e)
	{
		if (Boo.Lang.Runtime.RuntimeServices.ToBool(e.data))
		{
			if (isSpeedAni)
			{
				TimeScale = 2f;
			}
		}
		else
		{
			TimeScale = 1f;
		}
	}

	/// <summary>
	/// Toggles double speed for the player and applies the new rate at once.
	/// </summary>
	public virtual void on_SpeedFightAnimationOnOff(Notification e)
	{
		if (isSpeedAni)
		{
			TimeScale = 1f;
			isSpeedAni = false;
			return;
		}
		isSpeedAni = true;
		TimeScale = 2f;
	}

	public virtual void Main()
	{
	}
}
