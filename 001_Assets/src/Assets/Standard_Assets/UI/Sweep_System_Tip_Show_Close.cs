/*
 * Plays the system tip window's show or hide animation on on_HxSystemTip notifications. It raises
 * the click layer to 2 on Show and returns it to 1 on Hide.
 */
using System;

[Serializable]
public class Sweep_System_Tip_Show_Close : UnityEngine.MonoBehaviour
{
	public virtual  void  Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxSystemTip");
		return;
	}

	public virtual  void  on_HxSystemTip( Notification e  )
	{
		System.Object thingsName = Reflect.field(e.data, "EventThingsName");
		if (Equals(thingsName, "Show"))
		{
			ClickLayer.NowClickLayer = 2;
			animation.Play("Windows_Show");
		}
		else if (Equals(thingsName, "Hide"))
		{
			animation.Play("Windows_Hide");
			// The layer drops to 1 as soon as the hide clip starts, not when the clip ends.
			ClickLayer.NowClickLayer = 1;
		}
		return;
	}

	public virtual  void  Main()
	{
		return;
	}
}
