/*
 * Holds a role ID; on release it destroys any cloned equipment sprite and equipment bar, then
 * posts a GemPanel HeroClick event carrying that ID.
 */
using UnityEngine;

[System.Serializable]
public class GemInlaidRoleButton : MonoBehaviour {
	/// <summary>
	/// Stays 0 until setRoleID is called.
	/// </summary>
	private int m_roleID;
	public virtual void on_release () 
	{
		// 删除存在的装备部件
		GameObject temp_node = GameObject.Find("GemInlaid_Epuip_png_Middle(Clone)");
		GameObject temp_node1 = GameObject.Find("GemInlaid_Equip_Bar(Clone)");
		// GameObject.Find returns null when nothing matches, hence each guard.
		if(temp_node != null)
			Object.Destroy(temp_node);
		if(temp_node1 != null)
			Object.Destroy(temp_node1);
		
		// 发送角色切换事件
		haxe.lang.DynamicObject message = new haxe.lang.DynamicObject();
		Reflect.setField(message, "EventType", "click");
		Reflect.setField(message, "EventNode", "GemPanel");
		Reflect.setField(message, "EventFrom", "UIGemPanel");
		Reflect.setField(message, "EventThingsName", "HeroClick");
		Reflect.setField(message, "EventParam", m_roleID);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", message);	
	}
	
	public virtual void setRoleID (int ID)
	{
		m_roleID = ID;
	}
}
