/*
 * Gem entry in the refine list. On release, it moves selectBar onto itself; when setIndex has
 * assigned an index, it also posts a "SelectGem" click whose parameter is a nested object holding
 * that index.
 */
using UnityEngine;

[System.Serializable]
public class GemWash_Gem_Select : MonoBehaviour {
	
	public Transform selectBar;
	private int _index;

    public GemWash_Gem_Select ()
	{
		// -1 marks an entry with no index. Releasing such an entry moves selectBar to (-20, -20),
		// overwriting the move just made, and posts nothing.
		_index = -1;
	}

	public virtual void setIndex (int num)
	{
		_index = num;
	}
	
    public virtual void on_release ()
	{
		if (selectBar)
		{
			Vector3 barPos = selectBar.localPosition;
			// The offsets are from this entry's local position; for example, x 1.0 gives a bar x
			// of about 0.962.
			barPos.x = transform.localPosition.x - 0.03761347f;
			selectBar.localPosition = barPos;
			barPos = selectBar.localPosition;
			barPos.y = transform.localPosition.y - 0.00093234f;
			selectBar.localPosition = barPos;
		}
				
		if (_index >= 0)
		{
			haxe.lang.DynamicObject message = new haxe.lang.DynamicObject ();
			// The index is wrapped in its own object under "Index", unlike the equipment buttons,
			// which pass the bare number as EventParam.
			Reflect.setField (message, "Index", _index);
			
			haxe.lang.DynamicObject message1 = new haxe.lang.DynamicObject ();	
			Reflect.setField (message1, "EventType", "click");
			Reflect.setField (message1, "EventNode", "GemSuccinct");
			Reflect.setField (message1, "EventFrom", "UIGemSuccinct");
			Reflect.setField (message1, "EventThingsName", "SelectGem");
			Reflect.setField (message1, "EventParam", message);
			NotificationCenter.DefaultCenter ().PostNotification (this, "main_on_event", message1);
		}
		else
		{
			if (selectBar)
			{
				Vector3 barPos = selectBar.position;
				barPos.x = -20;
				barPos.y = -20;
				selectBar.position = barPos;
			}
		}
	}
}
