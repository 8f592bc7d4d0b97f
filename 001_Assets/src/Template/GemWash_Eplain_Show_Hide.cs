/*
 * Shows or hides the refine explanation window on "GemWashExplain" notifications. The click layer
 * is raised to 2 while the window is open and set back to 1 when it closes.
 */
using UnityEngine;

[System.Serializable]
public class GemWash_Eplain_Show_Hide : MonoBehaviour {
	
	public virtual void Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "GemWashExplain");
	}
	
	public virtual void GemWashExplain(Notification e)
	{
		if (object.Equals(Reflect.field(e.data, "EventThingsName"), "ExplainShow"))
		{
			ClickLayer.NowClickLayer = 2;
			animation.Play("Windows_Show");
		}
		else if (object.Equals(Reflect.field(e.data, "EventThingsName"), "ExplainHide"))
		{
			ClickLayer.NowClickLayer = 1;
			animation.Play("Windows_Hide");
		}
	}
}
