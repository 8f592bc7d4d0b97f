/*
 * When the release lands on a visible button, it posts a main_on_event click event that names
 * OneKeyClear as the thing clicked in the TongPanel.
 */
using System;
using haxe.lang;
using Boo.Lang.Runtime;

[Serializable]
public class Tong_Page1_One_Key_Clear_Clicked : UnityEngine.MonoBehaviour
{
	public Tong_Page1_One_Key_Clear_Clicked()
	{
	}

	public virtual void  on_release()
	{
		// A hidden renderer marks the button as inactive, so a release on it posts nothing.
		if (((UnityEngine.Component) ((UnityEngine.Component) this).transform).renderer.enabled)
		{
			global::haxe.lang.DynamicObject tempobj = new global::haxe.lang.DynamicObject();
			global::Reflect.setField(tempobj, "EventType", "click");
			global::Reflect.setField(tempobj, "EventNode", "TongPanel");
			global::Reflect.setField(tempobj, "EventFrom", "UITongInfo");
			global::Reflect.setField(tempobj, "EventThingsName", "OneKeyClear");
			global::Reflect.setField(tempobj, "EventParam", null);
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", (object) tempobj);
		}
	}

}
