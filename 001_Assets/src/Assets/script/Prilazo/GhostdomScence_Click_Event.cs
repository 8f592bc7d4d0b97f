/*
 * Turns a tap in the Ghostland scene into notifications chosen by EventThingsName. Most names are
 * posted as a click to "main_on_event". Quit first posts a separate message to
 * "on_HxGhostScence_Init_Init". Cannel, FiveStar and RefreshLevel first move the grandparent panel
 * to local (-100, -100) and reset the click layer to 0.
 */
using System;
using ProtoBuf;
using haxe.lang;
using UnityEngine;
using Object = UnityEngine.Object;
[Serializable]
public class GhostdomScence_Click_Event : MonoBehaviour
{
	public string EventThingsName = null;

	public GhostdomScence_Click_Event()
	{
	}

	public virtual void  on_release()
	{
		// The shared header is built before the branches; the name and a null EventParam are added
		// only at the end.
		DynamicObject sendData = new DynamicObject();
		Reflect.setField(sendData, "EventType", "click");
		Reflect.setField(sendData, "EventNode", "GhostlandScene");
		Reflect.setField(sendData, "EventFrom", "UIGhostlandScene");
		string thingsName = EventThingsName;
		// Quit sends its own complete message, then still falls through to the main_on_event post
		// below.
		if (thingsName == "Quit")
		{
			DynamicObject sendData1 = new DynamicObject();
			Reflect.setField(sendData1, "EventType", "click");
			Reflect.setField(sendData1, "EventNode", "GhostlandScene");
			Reflect.setField(sendData1, "EventFrom", "UIGhostlandScene");
			Reflect.setField(sendData1, "EventThingsName", "Quit");
			Reflect.setField(sendData1, "EventParam", null);
			NotificationCenter.DefaultCenter().PostNotification(this, "on_HxGhostScence_Init_Init", sendData1);
		}
		else
		{
			// Cannel returns early, so it is the only name that posts no main_on_event.
			if (thingsName == "Cannel")
			{
				int posX = -100;
				Vector3 v1 = this.transform.parent.parent.localPosition;
				float _g1 = v1.x = posX;
				Vector3 _g2 = this.transform.parent.parent.localPosition = v1;
				int posY = -100;
				Vector3 v2 = this.transform.parent.parent.localPosition;
				float _g3 = v2.y = posY;
				Vector3 _g4 = this.transform.parent.parent.localPosition = v2;
				ClickLayer.NowClickLayer = 0;

				return;
			}
			else
			{
				// These two hide the panel the same way as Cannel but still report the click.
				if (thingsName == "FiveStar" || thingsName == "RefreshLevel")
				{
					ClickLayer.NowClickLayer = 0;
					int posX = -100;
					Vector3 v1 = this.transform.parent.parent.localPosition;
					float _g6 = v1.x = posX;
					Vector3 _g7 = this.transform.parent.parent.localPosition = v1;
					int posY = -100;
					Vector3 v2 = this.transform.parent.parent.localPosition;
					float _g8 = v2.y = posY;
					Vector3 _g9 = this.transform.parent.parent.localPosition = v2;
				}
			}
		}
		Reflect.setField(sendData, "EventThingsName", EventThingsName);
		Reflect.setField(sendData, "EventParam", null);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", sendData);
	}

	public virtual void  Main()
	{
	}
}
