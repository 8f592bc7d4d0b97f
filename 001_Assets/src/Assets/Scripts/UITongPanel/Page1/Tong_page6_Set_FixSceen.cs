/*
 * Shows or hides the child named "TopInfo" when "tong_page_set_topinfo_active" arrives with a
 * boxed bool. The panel posts true on Hide and for non-escort pages, and false for page 6.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Tong_page6_Set_FixSceen : MonoBehaviour
{
	public virtual void Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "tong_page_set_topinfo_active");
	}

	public virtual void tong_page_set_topinfo_active(Notification e)
	{
		var _val = RuntimeServices.UnboxBoolean(e.data);
		// Find returns null if no "TopInfo" child exists.
		var _tongTopInfo = transform.Find("TopInfo");
		_tongTopInfo.gameObject.SetActive(_val);
		return;
	}

	public virtual void Main()
	{
	}

	public Tong_page6_Set_FixSceen() { }
}
