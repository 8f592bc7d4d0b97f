/*
 * Runs the escort explain/tip window from TongEscortExplain notifications, switching on
 * EventThingsName. ExplainShow and TipShow both go through styleSet, which fills the colour text,
 * resets the scroll group and shows the window; the two differ in the title and in where the sure
 * button sits and what it posts next. ExplainHide closes the window and restores the title that
 * TipShow clears. JoinCar is forwarded as main_on_event to GangEscort.
 */
using System;
using UnityEngine;

[Serializable]
public class Tong_Escort_Car_Explain_Show_Hide : MonoBehaviour
{
	public Transform color_t;

	public Transform title_t;

	public Transform grop_t;

	private TextMesh title_text;

	private Tong_Escort_Car_Explain_ClickEvent sure_btn_t;

	private ColorTextMain infotextJS;

	private Transform btn_t;

	public virtual void  Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "TongEscortExplain");
		title_text = (TextMesh) title_t.GetComponent(typeof(TextMesh));
		
		// The sure button sits under the instruct box; its click component's EventThingsName is
		// rewritten for each mode.
		btn_t = transform.Find("Page6_Escort_Car_instruct_box/Page6_Escort_Car_instruct_sure_button");
		sure_btn_t = (Tong_Escort_Car_Explain_ClickEvent) btn_t.GetComponent("Tong_Escort_Car_Explain_ClickEvent");
	}

	public virtual void  TongEscortExplain( Notification e  )
	{
		object _data = Reflect.field(e.data, "EventThingsName");
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_data, "ExplainShow"))
		{
			// The sure button is set to ExplainHide and then parked at local y -1000.
			sure_btn_t.EventThingsName = "ExplainHide";
			styleSet((haxe.lang.DynamicObject) e.data);
			int hiddenY;
			Vector3 btnPos;
			hiddenY = (-1000);
			btnPos = btn_t.localPosition;
			btnPos.y = hiddenY;
			btn_t.localPosition = btnPos;
		}
		else
		{
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_data, "TipShow"))
			{
				title_text.text = string.Empty;
				int colorY;
				Vector3 colorPos;
				colorY = 0;
				colorPos = color_t.localPosition;
				colorPos.y = colorY;
				color_t.localPosition = colorPos;
				float btnY;
				Vector3 btnPos;
				btnY = 4.04f;
				btnPos = btn_t.localPosition;
				btnPos.y = btnY;
				btn_t.localPosition = btnPos;
				// In tip mode the button sits at y 4.04. Its next press posts JoinCar, which
				// returns to this handler and is forwarded.
				sure_btn_t.EventThingsName = "JoinCar";
				styleSet((haxe.lang.DynamicObject) e.data);
			}
			else
			{
				if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_data, "ExplainHide"))
				{
					int colorY;
					Vector3 colorPos;
					colorY = 0;
					colorPos = color_t.localPosition;
					colorPos.y = colorY;
					color_t.localPosition = colorPos;
					title_text.text = "海上运输说明";
					// This window is only animated away here and is not destroyed.
					ClickLayer.NowClickLayer = 1;
					animation.Play("Windows_Hide");
				}
				else
				{
					if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_data, "JoinCar"))
					{
						haxe.lang.DynamicObject eventParam = new haxe.lang.DynamicObject();
						Reflect.setField(eventParam, "EventType", "click");
						Reflect.setField(eventParam, "EventNode", "GangEscort");
						Reflect.setField(eventParam, "EventFrom", "UIGangEscort");
						Reflect.setField(eventParam, "EventThingsName", "JoinCar");
						Reflect.setField(eventParam, "EventParam", null);
						NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", eventParam);
					}
				}
			}
		}
	}
	
	public virtual void  styleSet( haxe.lang.DynamicObject _data  )
	{
		infotextJS = (ColorTextMain) color_t.GetComponent("ColorTextMain");
		infotextJS.change_text(Boo.Lang.Runtime.RuntimeServices.op_Addition(Reflect.field(_data, "EventParam"), string.Empty));
		Slip _slip = (Slip) grop_t.GetComponent(typeof(Slip));
		_slip.reset_page_pos();
		// The scroll end is the text height plus a 0.2 margin; for example, a height of 3.5 gives
		// 3.7.
		_slip.set_end_edge_pos_dis(new Vector3(0, infotextJS.FontTotalHeight + 0.2f, 0));
		ClickLayer.NowClickLayer = 2;
		animation.Play("Windows_Show");
	}

	public new virtual void Main()
	{
	}
}
