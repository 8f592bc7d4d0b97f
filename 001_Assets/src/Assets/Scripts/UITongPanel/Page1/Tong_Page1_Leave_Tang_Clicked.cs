/*
 * Posts a request to show the leave-tong confirmation page, but only while this object's renderer
 * is enabled, so a hidden button ignores releases.
 */
using System;
using UnityEngine;

[Serializable]
public class Tong_Page1_Leave_Tang_Clicked : MonoBehaviour
{
	public virtual void on_release()
	{
		if ( transform.gameObject.renderer.enabled == true)
		{
			NotificationCenter.DefaultCenter().PostNotification(this, "tong_info_leave_tong_ask_page_show", null);
		}
	}

	public virtual void Main()
	{
	}
}
