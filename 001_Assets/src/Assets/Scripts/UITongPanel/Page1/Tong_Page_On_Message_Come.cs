/*
 * Routes "on_tong_page_message_come" notifications by their EventFrom field. Panel-level Show and
 * Hide events from HxTongPanel are handled here; each sub-page source is rebroadcast to components
 * below under a numbered message name, 1 to 6. Show resets the click layer and position and posts
 * "tong_page_AutoFixCamera_set", which this component also observes. Hide moves the panel away and
 * destroys its parent. waitTimer, set on Show, is the delay the camera-fix coroutine waits before
 * clearing auto placement on the anchored transforms.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Tong_Page_On_Message_Come : MonoBehaviour
{
	public Transform LeftTop_T;
	public Transform Left_T;
	public Transform Center_T;
	public Transform RightTop_Close_btn;
	public Camera Camera_T;

	/// <summary>
	/// Click layer handed to ClickLayer.NowClickLayer when the panel is shown.
	/// </summary>
	private int CurPageLayer;

	/// <summary>
	/// Delay in seconds read by tong_page_AutoFixCamera_set; it stays 0 until a Show with
	/// EventParam "Tong" or "Escort" sets it.
	/// </summary>
	private double waitTimer;

	public Tong_Page_On_Message_Come()
	{
		CurPageLayer = 1;
	}

	public virtual void Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "on_tong_page_message_come");
		NotificationCenter.DefaultCenter().AddObserver(this, "tong_page_AutoFixCamera_set");
	}

	public virtual void on_tong_page_message_come(Notification e)
	{
		var _msgFrom = Reflect.field(e.data, "EventFrom");
		if ( RuntimeServices.EqualityOperator(_msgFrom, "HxTongPanel"))
		{
			var _eventThingsName = Reflect.field(e.data, "EventThingsName");
			if ( RuntimeServices.EqualityOperator(_eventThingsName, "Show"))
			{
				ClickLayer.NowClickLayer = CurPageLayer;
				transform.position = new Vector3(0, 0, 0);
				// -2 is the value this component's coroutine tests for, so this post resets the
				// four anchored transforms.
				NotificationCenter.DefaultCenter().PostNotification(this, "tong_page_AutoFixCamera_set", -2);
				if ( RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventParam"), "Tong"))
				{
					// The "Tong" view also posts 1, which the handler in this component ignores
					// because it acts only on -2.
					NotificationCenter.DefaultCenter().PostNotification(this, "tong_page_AutoFixCamera_set", 1);
					waitTimer = 0.008f;
				}
				else{
				if ( RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventParam"), "Escort"))
				{
					waitTimer = 0.008f;
				}

				}

			}
			else if ( RuntimeServices.EqualityOperator(_eventThingsName, "Hide"))
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "tong_page_set_topinfo_active", true);
				transform.position = new Vector3(-1000, -1000, 0);
				ClickLayer.NowClickLayer = 0;
				// This destroys the parent immediately, taking this component with it, so the hide
				// steps above must run first.
				DestroyImmediate(transform.parent.gameObject);
			}
			return;
		}
		if ( RuntimeServices.EqualityOperator(_msgFrom, "HxTongInfo"))
		{
			// BroadcastMessage calls the named method on every component of this object and its
			// children with the raw data. For example, HxGangEscort reaches
			// tong_page_on_message_come6.
			BroadcastMessage("tong_page_on_message_come1", e.data);
			return;
		}
		if ( RuntimeServices.EqualityOperator(_msgFrom, "HxWeiMing"))
		{
			BroadcastMessage("tong_page_on_message_come2", e.data);
			return;
		}
		if ( RuntimeServices.EqualityOperator(_msgFrom, "HxWuhon"))
		{
			BroadcastMessage("tong_page_on_message_come3", e.data);
			return;
		}
		if ( RuntimeServices.EqualityOperator(_msgFrom, "HxDoJo"))
		{
			BroadcastMessage("tong_page_on_message_come4", e.data);
			return;
		}
		if ( RuntimeServices.EqualityOperator(_msgFrom, "HxDynamic"))
		{
			BroadcastMessage("tong_page_on_message_come5", e.data);
			return;
		}
		if ( RuntimeServices.EqualityOperator(_msgFrom, "HxGangEscort"))
		{
			BroadcastMessage("tong_page_on_message_come6", e.data);
			return;
		}
	}

	private IEnumerator tong_page_AutoFixCamera_set(Notification e)
	{
		// Data must be a boxed int, the value posted by the Show path or by a tab button.
		var _type = RuntimeServices.UnboxInt32(e.data);
		// The delay uses whatever waitTimer holds when this line runs.
		yield return new WaitForSeconds((float)waitTimer);
		if ( _type == -2)
		{
			set_fix_screen_init(LeftTop_T);
			set_fix_screen_init(Left_T);
			set_fix_screen_init(Center_T);
			set_fix_screen_init(RightTop_Close_btn);
		}


	}

	/// <summary>
	/// The transform must carry an AutoFixScreen component; set_location_autoIsFalse is called on
	/// it.
	/// </summary>
	private void set_fix_screen_init(Transform _trans)
	{
		AutoFixScreen _afs = (AutoFixScreen)_trans.GetComponent("AutoFixScreen");
		_afs.set_location_autoIsFalse();
	}

	public virtual void Main()
	{
	}
}
