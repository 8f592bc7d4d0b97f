/*
 * Handles escort sub-page messages that arrive as tong_page_on_message_come6 broadcasts and
 * dispatches them on EventThingsName. Init, list and countdown data are rebroadcast to child
 * components. TipsShow is repackaged and posted as "TongEscortExplain", and Show asks the panel to
 * display sub-page 6. The component also observes "tong_page_AutoFixCamera_set" and, for value 6,
 * clears auto placement on Left_T after a short delay.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;

[Serializable]
public class Tong_Page_On_Message_Come6 : MonoBehaviour
{
	public Transform colorFont_T;
	public Transform Left_T;
	public Transform Right_T;

	private ColorTextMain colorFont_txt;

	public virtual void Awake()
	{
		colorFont_txt = (ColorTextMain)colorFont_T.GetComponent(typeof(ColorTextMain));
		NotificationCenter.DefaultCenter().AddObserver(this, "tong_page_AutoFixCamera_set");
	}

	private IEnumerator tong_page_AutoFixCamera_set(Notification e)
	{
		var _type = RuntimeServices.UnboxInt32(e.data);
		// This uses a fixed 0.008-second delay, unlike the panel-level handler, which uses its
		// waitTimer.
		yield return new WaitForSeconds(0.008f);
		// 6 is the page number the escort tab posts when its page is shown.
		if ( _type == 6)
		{
			set_fix_screen_init(Left_T);
		}
	}

	private void set_fix_screen_init(Transform _trans)
	{
		AutoFixScreen _afs = (AutoFixScreen)_trans.GetComponent("AutoFixScreen");
		_afs.set_location_autoIsFalse();
	}

	public virtual void tong_page_on_message_come6(DynamicObject _data)
	{
		string _dataStr = null;
		var _thingsName = Reflect.field(_data, "EventThingsName");
		if ( RuntimeServices.EqualityOperator(_thingsName, "EscortInit"))
		{
			var _dataMsg = Reflect.field(_data, "EventParam");
			// The EventParam is passed unchanged to child components.
			BroadcastMessage("tong_escort_carstatus_init_set", _dataMsg);
		}
		else if ( RuntimeServices.EqualityOperator(_thingsName, "EscortList")) BroadcastMessage("tong_escort_list_init", Reflect.field(_data, "EventParam")); //运输的信息列表
		else if ( RuntimeServices.EqualityOperator(_thingsName, "Countdown"))
		{
			// The countdown value is coerced to a string before it is broadcast.
			_dataStr = (string)RuntimeServices.Coerce(Reflect.field(_data, "EventParam"), typeof(string));
			BroadcastMessage("tong_escort_countdown_time", _dataStr);
		}
		else if ( RuntimeServices.EqualityOperator(_thingsName, "TipsShow"))
		{
			// Builds a new event instead of forwarding _data. Only the incoming EventParam is
			// kept; EventFrom becomes "UIGangEscort" and the thing name becomes "TipShow".
			var _sendObj = new DynamicObject();
			Reflect.setField(_sendObj, "EventType", "click");
			Reflect.setField(_sendObj, "EventNode", "TongPanel");
			Reflect.setField(_sendObj, "EventFrom", "UIGangEscort");
			Reflect.setField(_sendObj, "EventThingsName", "TipShow");
			Reflect.setField(_sendObj, "EventParam", Reflect.field(_data, "EventParam"));
			NotificationCenter.DefaultCenter().PostNotification(this, "TongEscortExplain", _sendObj);
		}
		else if ( RuntimeServices.EqualityOperator(_thingsName, "Show"))
		{
			// 6 selects the escort sub-page in tong_small_page_show; the second post names the tip
			// type to show.
			NotificationCenter.DefaultCenter().PostNotification(this, "tong_small_page_show", 6);
			NotificationCenter.DefaultCenter().PostNotification(this, "on_tip_type_btn_clicked", "TongPageTip6");
		}
	}

	public virtual void Main()
	{
	}

	public Tong_Page_On_Message_Come6() { }
}
