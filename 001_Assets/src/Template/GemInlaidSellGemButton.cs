/*
 * On release, posts the sell click to the gem panel and flips a toggle that switches the label
 * between its two texts. The toggle starts false, so the first press shows the confirm text and
 * the second restores the plain one.
 */
using UnityEngine;

[System.Serializable]
public class GemInlaidSellGemButton : MonoBehaviour {
	private bool m_nowbuttonState = false;	// 确认按钮状态切换
	public Transform m_sellText;
	
	public virtual void on_release () 
	{
		haxe.lang.DynamicObject message = new haxe.lang.DynamicObject();
		Reflect.setField(message, "EventType", "click");
		Reflect.setField(message, "EventNode", "GemPanel");
		Reflect.setField(message, "EventFrom", "UIGemPanel");
		Reflect.setField(message, "EventThingsName", "SellBtn");
		Reflect.setField(message, "EventParam", null);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", message);
		
		TextMesh sellText;
        sellText =  m_sellText.GetComponent<TextMesh>();
		// The toggle lives only in this component, and the posted message does not carry it.
		m_nowbuttonState = !m_nowbuttonState;
		if(m_nowbuttonState == true)
		{
			sellText.text = "确认出售";
		}
		else
		{
			sellText.text = "出售";						
		}
	}
}
