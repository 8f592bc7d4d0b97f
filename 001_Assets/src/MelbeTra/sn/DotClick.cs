/*
 * Level point on the chapter map. Clicking it sends the ship toward this point. If the ship is
 * already stopped with this point as its target, the click also opens the level-selection window
 * and logs an analytics click. When the ship's trigger enters a point that is its target, the same
 * window opens, the menu is shown and the point is recorded as the ship's current one.
 */
using UnityEngine;
using haxe.lang;


public class DotClick : MonoBehaviour
{

	public string PointType;
	private SmallShip SS_JS;
	
	public virtual void  Awake()
	{
	}
	
	public virtual void  on_release()
	{
		var B_1 = true;
		NotificationCenter.DefaultCenter().PostNotification(this, "setShipPosOnSpringboard");
		NotificationCenter.DefaultCenter().PostNotification(this, "backCamTween", transform.position);
		NotificationCenter.DefaultCenter().PostNotification(this, "ship_setTargetPoint", PointType);
		// The ship is found by name on every click, so it must be named ShipMc.
		SS_JS = (SmallShip)(GameObject.Find("ShipMc").GetComponent(typeof(SmallShip)));
		// When moving to a different point, the move status is set false and the level menu is
		// hidden until arrival.
		if (SS_JS.nowPoint != PointType)
		{
			NotificationCenter.DefaultCenter().PostNotification(this, "ship_setMoveStatus", false);
			NotificationCenter.DefaultCenter().PostNotification(this, "on_HxGameLevelsHideMenu");
		}
		// If the ship is already stopped here, the level window opens directly instead of waiting
		// for a trigger; B_1 is just true.
		if (SS_JS.targetPoint == PointType && SS_JS.stop == B_1)
		{
			NotificationCenter.DefaultCenter().PostNotification(this, "ship_setTargetPoint", PointType);
			NotificationCenter.DefaultCenter().PostNotification(this, "on_GameLevelSelect_Init", PointType);
			
			//发送事件统计：点击关卡选择
			DynamicObject data = new DynamicObject();
			Reflect.setField(data, "EventType", "click");
			Reflect.setField(data, "EventNode", "GameLevels");
			Reflect.setField(data, "EventFrom", "UIGameLevels");
			Reflect.setField(data, "EventThingsName", "ShowSelectWin");
			Reflect.setField(data, "EventParam", PointType);
			
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", data);
		}
	}
	
	public virtual void  OnTriggerEnter(Collider other)
	{
		if (other.name.ToString() == "ShipMc")
		{
			SS_JS = (SmallShip)(other.gameObject.GetComponent(typeof(SmallShip)));
			// Arrival counts only when this point is the ship's target, so passing over other
			// points does nothing.
			if (SS_JS.targetPoint == PointType)
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "ship_setMoveStatus", true);
				NotificationCenter.DefaultCenter().PostNotification(this, "ship_setNowPoint", PointType);
				NotificationCenter.DefaultCenter().PostNotification(this, "on_HxGameLevelsShowMenu");
				NotificationCenter.DefaultCenter().PostNotification(this, "on_GameLevelSelect_Init", PointType);
				
				//发送事件统计：点击关卡选择
				DynamicObject data = new DynamicObject();
				Reflect.setField(data, "EventType", "click");
				Reflect.setField(data, "EventNode", "GameLevels");
				Reflect.setField(data, "EventFrom", "UIGameLevels");
				Reflect.setField(data, "EventThingsName", "ShowSelectWin");
				Reflect.setField(data, "EventParam", PointType);
				
				// On this path the analytics event is posted through a coroutine rather than
				// directly.
				StartCoroutine(NotificationCenter.DefaultCenter().AsynPostNotification(this, "main_on_event", data));
			}
		}
		
	}
}
