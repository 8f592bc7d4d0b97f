/*
 * Moves a chat click menu to the Position carried by a chat_click_menu_show notification. The
 * position is clamped so it never lies higher or further right than a marker object. The menu data
 * is then broadcast so buttons can read their info. The marker is looked up by name in Start only
 * when none was assigned.
 */
using UnityEngine;
using System;
using haxe.lang;
using Boo.Lang.Runtime;
[System.Serializable]
public class Chat_Click_Menu_Init : MonoBehaviour{
	public GameObject ClickMenuShowPos ;
	public Chat_Click_Menu_Init (){
	}
	public virtual void Awake (){
		NotificationCenter.DefaultCenter().AddObserver(this, "chat_click_menu_show");
	}
	
	
	public virtual void Start (){
		if (ClickMenuShowPos == null) {
			ClickMenuShowPos = GameObject.Find("Chat_Menu_Show_Pos");
		};
	}
	
	/// <summary>
	/// BroadcastMessage reaches this object and all its descendants; objects lacking the handler
	/// raise no error.
	/// </summary>
	private void chat_click_menu_init ( DynamicObject _data  ){
		((Transform)base.transform).BroadcastMessage("chat_menu_get_btn_info", _data, SendMessageOptions.DontRequireReceiver);
	}
	
	
	public virtual void chat_click_menu_show ( Notification e  ){
		Chat_Click_Menu_Init currentCompnet = this;
		object menuData = e.data;
		if (!(menuData is DynamicObject)) {
			// Data not already a DynamicObject is coerced so that Position can be read from it.
			menuData = RuntimeServices.Coerce(menuData, typeof(DynamicObject));
		};
		Vector3 position = ((Vector3) Reflect.field(((DynamicObject) menuData), "Position"));
		ClickLayer.NowClickLayer = 2;
		// Example: a requested y of 5 with the marker at 3 becomes 3, while a y of 1 stays 1; x is
		// clamped the same way.
		if (position.y > ((Transform)ClickMenuShowPos.transform).position.y) {
			position.y = ((Transform)ClickMenuShowPos.transform).position.y;
		};
		if (position.x > ((Transform)ClickMenuShowPos.transform).position.x) {
			position.x = ((Transform)ClickMenuShowPos.transform).position.x;
		};
		((Transform)gameObject.transform).position = position;
		currentCompnet.chat_click_menu_init(((DynamicObject) menuData));
	}
	
	public virtual void Main (){
	}
}
