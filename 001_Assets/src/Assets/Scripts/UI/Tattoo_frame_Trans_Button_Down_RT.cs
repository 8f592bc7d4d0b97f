/*
 * Toggles a single static conversion flag on each release and shows a matching label. It then
 * posts a "ChangeExp" event carrying the new flag state. Because the flag is static, Awake and
 * Tatoo_frame_cut_set can reset it for every instance.
 */
using System;
[Serializable]
public class Tattoo_frame_Trans_Button_Down_RT : UnityEngine.MonoBehaviour
{
	public Tattoo_frame_Trans_Button_Down_RT()
	{}
	
	static Tattoo_frame_Trans_Button_Down_RT()
	{
	}
	
	public virtual void Awake()
	{
		can_trans = false;
		this.TextMesh_p = (UnityEngine.TextMesh)(UnityEngine.TextMesh)((UnityEngine.TextMesh)UnityEngine.GameObject.Find("Tattoo_frame_trans_txt").GetComponent(typeof(UnityEngine.TextMesh)));
	}
	
	public virtual void on_release()
	{
		
		// When true, the flag goes back to false, and the reverse.
		if (can_trans)
		{
			can_trans = false;
			trans_string_set("转化符力");
		}
		else
		{
			can_trans = true;
			trans_string_set("取消转化");
		}

		haxe.lang.DynamicObject _e_m = new haxe.lang.DynamicObject();
		Reflect.setField(_e_m, "EventType", "click");
		Reflect.setField(_e_m, "EventNode", "TattooPack");
		Reflect.setField(_e_m, "EventFrom", "UITattooFrame");
		Reflect.setField(_e_m, "EventThingsName", "ChangeExp");
		// Sends the state after the toggle, not before.
		Reflect.setField(_e_m, "EventParam", can_trans);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _e_m);
	}
	
	/// <summary>
	/// Tatoo_frame_cut_set also calls this to relabel the button.
	/// </summary>
	public virtual void trans_string_set(string s_f)
	{
		TextMesh_p.text = s_f;
	}
	
	[NonSerialized]
	public static bool can_trans;
	private UnityEngine.TextMesh TextMesh_p;
}
