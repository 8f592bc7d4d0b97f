/*
 * Handles a release on a Daily window control. When EventThingsName is exactly "hide" and a parent
 * is set, it moves that parent down to local y -1000. Otherwise, if the linked Slip list is not
 * sliding, it posts a click message under "main_on_event". Slip_t is looked up on every release,
 * even in the hide branch.
 */
using UnityEngine;
using haxe.lang;
using System;

[Serializable]
public class Daily_Hide : MonoBehaviour {
	public Daily_Hide(){
		this.EventThingsName = "Hide";
	}
	
	public string EventThingsName;
	public GameObject GameObjectParent;
	public Transform Slip_t;
	private Slip slip_js;
	public virtual void  on_release (){
		this.slip_js = ((Slip) ((Component)this.Slip_t).GetComponent(typeof(Slip)) );
		if (((string) this.EventThingsName ) == "hide" && this.GameObjectParent != null) {
			int _yInt = -1000;
			Vector3 _p = (GameObjectParent).transform.localPosition;
			_p.y = _yInt;
			Vector3 _tPos;
			(GameObjectParent).transform.localPosition = _tPos = _p;
		}
		else if (!this.slip_js.IsSliping) {
			DynamicObject _msg = new DynamicObject();
			Reflect.setField(_msg, "EventType", "click");
			Reflect.setField(_msg, "EventNode", "Daily");
			Reflect.setField(_msg, "EventFrom", "UIDaily");
			Reflect.setField(_msg, "EventThingsName", this.EventThingsName);
			Reflect.setField(_msg, "EventParam", null);
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _msg);
		}
	}
	
	public virtual void  Main (){
	}
	
} // end Daily_Hide
