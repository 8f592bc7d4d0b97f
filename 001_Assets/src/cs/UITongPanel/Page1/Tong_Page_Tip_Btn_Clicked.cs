/*
 * Sub-page tab button identified by PageNum. A release posts a Show event whose EventFrom is
 * chosen from PageNum. Every tab also observes "tong_small_page_show": the matching tab brings its
 * BtnPage into view and requests the camera fix, and the other tabs move theirs away. Page 6
 * additionally hides the background and top info and brings in Boats_T.
 */
using System;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;

[Serializable]
public class Tong_Page_Tip_Btn_Clicked : MonoBehaviour
{
	public GameObject BtnPage;
	public Transform Boats_T;
	public Transform Main_Bg;

	public int PageNum;

	public Tong_Page_Tip_Btn_Clicked()
	{
		PageNum = 1;
	}

	public virtual void Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "tong_small_page_show");
	}

	public virtual void on_release()
	{
		var _sendObj = new DynamicObject();
		Reflect.setField(_sendObj, "EventType", "click");
		Reflect.setField(_sendObj, "EventNode", "TongPanel");
		Reflect.setField(_sendObj, "EventFrom", get_send_type());
		Reflect.setField(_sendObj, "EventThingsName", "Show");
		Reflect.setField(_sendObj, "EventParam", null);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _sendObj);
	}

	public virtual string get_send_type()
	{
		// Any number outside 1 to 6 falls back to UITongInfo, the same as 1.
		switch ( PageNum)
		{
		case 1:
			return "UITongInfo";
		case 2:
			return "UIWeiMing";
		case 3:
			return "UIWuhon";
		case 4:
			return "UIDoJo";
		case 5:
			return "UIDynamic";
		case 6:
			return "UIGangEscort";
		default:
			return "UITongInfo";
		}
	}

	public virtual void tong_small_page_show(Notification e)
	{
		// This is a path lookup under Main_Bg, and a missing path gives null.
		var _mainBgFix2 = Main_Bg.Find("Bmp/Tong_Main_Page_Bg_fix/Tong_Main_Page_Bg");
		var _val = RuntimeServices.UnboxInt32(e.data);
		if ( _val == PageNum)
		{
			BtnPage.transform.localPosition = new Vector3(0, 0, 0);
			// Reposts the page number so observers, such as the escort handler that acts on 6,
			// clear auto placement.
			NotificationCenter.DefaultCenter().PostNotification(this, "tong_page_AutoFixCamera_set", _val);
		}
		else
		{
			BtnPage.transform.localPosition = new Vector3(-1000, -1000, 0);
		}
		// This runs regardless of PageNum, so every tab instance repeats it. For 6, each tab hides
		// the background and posts false for the top info.
		if ( _val == 6)
		{
			_mainBgFix2.gameObject.SetActive(false);
			NotificationCenter.DefaultCenter().PostNotification(this, "tong_page_set_topinfo_active", false);
			Boats_T.transform.localPosition = new Vector3(0, 0, 0);
		}
		else
		{
			Boats_T.transform.localPosition = new Vector3(-1000, -1000, -1000);
			NotificationCenter.DefaultCenter().PostNotification(this, "tong_page_set_topinfo_active", true);
			_mainBgFix2.gameObject.SetActive(true);
		}
	}

	public virtual void Main()
	{
	}
}
