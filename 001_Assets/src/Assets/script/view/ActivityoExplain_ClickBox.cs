/*
 * A release on the explanation window's click box closes it. It restores the click layer to 1,
 * after Activity_Button raised it to 2 on opening. It then posts a "Hide" on
 * on_HxActivityoExplainShowClose, the same name the open path used for "Show".
 */
using UnityEngine;
public class ActivityoExplain_ClickBox : MonoBehaviour{
	public virtual void on_release(){
		ClickLayer.NowClickLayer = 1;
		haxe.lang.DynamicObject j_click           = new haxe.lang.DynamicObject   (    );
		Reflect.setField(j_click, "EventType"              ,     "click"  );
		Reflect.setField(j_click, "EventNode"              ,     "Activity" );
		Reflect.setField(j_click, "EventFrom"              ,     "UIActivity" );
		Reflect.setField(j_click, "EventThingsName"              ,     "Hide"  );
		Reflect.setField(j_click, "EventParam"              ,     null  );
		NotificationCenter.DefaultCenter().PostNotification( this, "on_HxActivityoExplainShowClose",j_click );
	}
	public virtual void Main(){}
}
