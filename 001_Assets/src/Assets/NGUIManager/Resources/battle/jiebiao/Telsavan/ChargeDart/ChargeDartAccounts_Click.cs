/*
 * On release of the "Confirm" menu, posts two GangEscortEnd click events to main_on_event:
 * "Double" first, then "Hide". Any other MenuName does nothing on release. Every frame, Update
 * compares ClickLayer.NowClickLayer with the last value it saw. When the layer changes, it copies
 * the new layer into the sibling GuiButton's MyClickLayer, so this button follows whichever layer
 * is currently active.
 */
using UnityEngine;

[System.Serializable]
public class ChargeDartAccounts_Click : MonoBehaviour {
	
	public string MenuName;
	private GuiButton GB_JS;
	private int lastClickLayer;
	private int tempClickLayer;
	
	public virtual void Awake ()
	{
		// -1 is not a layer the shown code sets, so the first Update copies the current layer.
		lastClickLayer = -1;
	}
	
	public virtual void on_release ()
	{
		string menu = this.MenuName;
		
		if (menu == "Confirm")
		{
			haxe.lang.DynamicObject doubleEvent = new haxe.lang.DynamicObject();
			Reflect.setField(doubleEvent, "EventType", "click");
			Reflect.setField(doubleEvent, "EventNode", "GangEscortEnd");
			Reflect.setField(doubleEvent, "EventFrom", "UIGangEscort");
			Reflect.setField(doubleEvent, "EventThingsName", "Double");
			Reflect.setField(doubleEvent, "EventParam", null);
			
			NotificationCenter.DefaultCenter().PostNotification (this, "main_on_event", doubleEvent);
			
			haxe.lang.DynamicObject hideEvent = new haxe.lang.DynamicObject();
			Reflect.setField(hideEvent, "EventType", "click");
			Reflect.setField(hideEvent, "EventNode", "GangEscortEnd");
			Reflect.setField(hideEvent, "EventFrom", "UIGangEscort");
			Reflect.setField(hideEvent, "EventThingsName", "Hide");
			Reflect.setField(hideEvent, "EventParam", null);
			NotificationCenter.DefaultCenter().PostNotification (this, "main_on_event", hideEvent);
		} 
	}

	public virtual void Update ()
	{
		if (ClickLayer.NowClickLayer != lastClickLayer)
		{
			lastClickLayer = ClickLayer.NowClickLayer;
			// Fetched on each change rather than cached. A GuiButton must be on this GameObject
			// whenever the layer changes, or the assignment below fails.
			GB_JS = (GuiButton)this.gameObject.GetComponent(typeof(GuiButton));
			GB_JS.MyClickLayer = lastClickLayer;
		}
	}
}
