/*
 * Marks one player entry in a list. On release it broadcasts PeopleBoxSelectedShow with its
 * PlayerId. Every instance registered in Awake then shows its selectedObj renderer only if the id
 * matches, so the matching entries look selected and the others are cleared. For any player other
 * than the local user, it first posts on_HxGameContainerAccept with popObj's world x and y plus
 * the player's id, name and window id.
 */
using UnityEngine;

[System.Serializable]
public class BossBattle_Button_Property : MonoBehaviour {
	
	public Transform selectedObj;
	public Transform popObj;
	public string PlayerId;
	public string PlayerName;
	
	public virtual void Awake ()
	{
		UserId = SHUserInfo.UserId;
		
		NotificationCenter.DefaultCenter().AddObserver (this,"PeopleBoxSelectedShow");
	}
	
	public virtual void PeopleBoxSelectedShow (Notification e)
	{
		// The payload must be a string id, or this cast throws.
		string playerid = (string)e.data;
		if (playerid == PlayerId){
			selectedObj.renderer.enabled = true;
		} else {
			selectedObj.renderer.enabled = false;
		}
	}
	
	private haxe.lang.DynamicObject p;
	private int UserId;
	
	public virtual void on_release ()
	{
		UserId = SHUserInfo.UserId;
		// The ids are compared as text, so PlayerId must be written exactly as the int's ToString
		// form for the local user to be recognised.
		if (PlayerId != UserId.ToString()){
			haxe.lang.DynamicObject pm = new haxe.lang.DynamicObject();
			Reflect.setField(pm, "X", popObj.position.x);
			Reflect.setField(pm, "Y", popObj.position.y);
			haxe.lang.DynamicObject p = new haxe.lang.DynamicObject();
			
			Reflect.setField(p, "POS", pm);
			Reflect.setField(p, "Id", PlayerId);
			Reflect.setField(p, "Name", PlayerName);
			Reflect.setField(p, "WindId", Und3WindowId.Get_WIN_id());
			
			haxe.lang.DynamicObject ev = new haxe.lang.DynamicObject();
			Reflect.setField(ev, "EventParam", p);
			
			NotificationCenter.DefaultCenter().PostNotification (this, "on_HxGameContainerAccept",ev);
		}
		NotificationCenter.DefaultCenter().PostNotification (this, "PeopleBoxSelectedShow",PlayerId);
		
	}
}
