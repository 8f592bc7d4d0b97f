/*
 * Edits the tong notice through the on-screen keyboard. Release opens TouchScreenKeyboard with the
 * current text, and Update polls it each frame. When input is done, the text is stored in the
 * TextWarp, reformatted and posted as an EditNotice event. The keyboard field doubles as the
 * open-or-closed state.
 */
using System;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;

[Serializable]
public class Tong_Page1_Edit_Notice_Clicked : MonoBehaviour
{
	public GameObject InputShowText;

	private TextWarp InputShowTextMesh;

	private bool GuiCanStart;

	private TouchScreenKeyboard keyboard;

	public virtual void Awake()
	{
		InputShowTextMesh = (TextWarp)InputShowText.GetComponent("TextWarp");
	}

	public virtual void Update()
	{
		if ( !RuntimeServices.EqualityOperator(keyboard, null) && keyboard.done)
		{
			InputShowTextMesh.or_text = keyboard.text;
			InputShowTextMesh.fomat_text();
			on_release_send_message();
			// Clearing keyboard stops Update from sending the notice again on the next frame.
			keyboard = null;
		}
	}

	public virtual void on_release()
	{
		if ( transform.gameObject.renderer.enabled == true)
		{
			keyboard = TouchScreenKeyboard.Open(InputShowTextMesh.or_text, TouchScreenKeyboardType.NamePhonePad);
		}
	}

	public virtual void on_release_send_message()
	{
		// If the renderer is hidden by the time input finishes, the text is still stored but
		// nothing is sent.
		if ( transform.gameObject.renderer.enabled == true)
		{
			var _EventParamObj = new DynamicObject();
			var _tong_Notice = InputShowTextMesh.or_text;
			// Only the sent copy is trimmed: a 120-character entry is sent as its first 90
			// characters, while the displayed text keeps all 120.
			if ( _tong_Notice.Length > 90)
			{
				_tong_Notice = _tong_Notice.Substring(0, 90);
			}
			Reflect.setField(_EventParamObj, "Notice", _tong_Notice);
			var _sendObj = new DynamicObject();
			Reflect.setField(_sendObj, "EventType", "click");
			Reflect.setField(_sendObj, "EventNode", "TongPanel");
			Reflect.setField(_sendObj, "EventFrom", "UITongInfo");
			Reflect.setField(_sendObj, "EventThingsName", "EditNotice");
			Reflect.setField(_sendObj, "EventParam", _EventParamObj);
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _sendObj);
		}
	}

	public virtual void Main()
	{
	}
}
