/*
 * Hero button on the gem panel. Releasing it posts "HeroClick" with MyIndex and moves the select
 * marker to just below the parent's height.
 */
using UnityEngine;

[System.Serializable]
public class Gem_equp_inti : MonoBehaviour {
	
	public int MyIndex;					// 装备按钮索引	
	public Transform select;			// 选中后的样子
		
	/// <summary>
	/// Being private, this can only be reached by name, such as through reflection or Unity
	/// messaging.
	/// </summary>
	private void on_release ()
	{
		haxe.lang.DynamicObject message = new haxe.lang.DynamicObject();
		Reflect.setField(message, "EventNode", "GemPanel");
		Reflect.setField(message, "EventFrom", "UIGemPanel");
		Reflect.setField(message, "EventThingsName", "HeroClick");
		Reflect.setField(message, "EventParam", this.MyIndex);
							
	  	NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", message);
		// 选中状态
		Vector3 selectPos = select.localPosition;
		// Only y changes: for example, a parent at local y 1.0 puts the marker at 0.97.
		selectPos.y = transform.parent.localPosition.y - 0.03f;
		select.localPosition = selectPos;
  	}
}
