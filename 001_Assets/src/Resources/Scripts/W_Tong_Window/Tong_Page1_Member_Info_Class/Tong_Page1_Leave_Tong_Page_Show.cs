/*
 * Shows the leave-tong confirmation panel when the matching notification arrives: it sets the
 * click layer to 3 and moves this object onto ShowPos's world position.
 */
using System;
using haxe.lang;
using Boo.Lang.Runtime;

[Serializable]
public class Tong_Page1_Leave_Tong_Page_Show : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject ShowPos;
	
	public Tong_Page1_Leave_Tong_Page_Show()
	{
	}

	public virtual void  Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "tong_info_leave_tong_ask_page_show");
	}

	public virtual void  tong_info_leave_tong_ask_page_show()
	{
		ClickLayer.NowClickLayer = 3;
		((UnityEngine.Component) this).gameObject.transform.position = ShowPos.transform.position;
	}

}
