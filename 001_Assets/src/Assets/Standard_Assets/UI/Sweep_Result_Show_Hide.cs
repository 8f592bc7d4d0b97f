/*
 * Moves the sweep result panel between an active and a parked state on on_HxSweepResult
 * notifications. Show raises the global click layer and both buttons' layers to 2, moves the panel
 * to local y 0 and spawns the success effect; Hide sets the layers back to 1 and parks the panel
 * at y -20.
 */
using System;

[Serializable]
public class Sweep_Result_Show_Hide : UnityEngine.MonoBehaviour
{
	public  UnityEngine.Transform sweep_btn;

	public  UnityEngine.Transform sweep_ten_btn;

	public  UnityEngine.Transform successT;

	public  bool                  isShow;

	private GuiButton sweep_btn_js;

	private GuiButton sweep_ten_btn_js;

	public virtual  void  Awake()
	{
		// Both transforms must carry a GuiButton, or the layer writes below throw.
		sweep_btn_js = (GuiButton)sweep_btn.GetComponent("GuiButton");
		sweep_ten_btn_js = (GuiButton)sweep_ten_btn.GetComponent("GuiButton");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxSweepResult");
		return;
	}

	public virtual  void  on_HxSweepResult( Notification e  )
	{
		System.Object thingsName = Reflect.field(e.data, "EventThingsName");
		if (Equals(thingsName, "Show"))
		{
			this.isShow = true;
			ClickLayer.NowClickLayer = 2;
			sweep_btn_js.MyClickLayer = 2;
			sweep_ten_btn_js.MyClickLayer = 2;
			UnityEngine.Vector3 pos = transform.localPosition;
			// Sweep_Show_Hide treats a local y of 0 as the sign that this panel is showing, so
			// these y values and that check must stay in step.
			pos.y = 0;
			transform.localPosition = pos;
			// A new copy of successT is spawned on every Show; nothing in this class removes it.
			UnityEngine.Object.Instantiate(successT); 
		}
		else if (Equals(thingsName, "Hide"))
		{
			this.isShow = false;
			ClickLayer.NowClickLayer = 1;
			sweep_btn_js.MyClickLayer = 1;
			sweep_ten_btn_js.MyClickLayer = 1;
			UnityEngine.Vector3 pos = transform.localPosition;
			pos.y = -20;
			transform.localPosition = pos;
		}
		return;
	}

	public virtual  void  Main()
	{
		return;
	}
}
