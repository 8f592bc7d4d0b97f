/*
 * Listens for on_HxActivityShowClose. On "Show" it sets the click layer to 1 and plays the
 * Windows_Show animation. On "Hide" it resets the layer to 0, moves itself off to x = 1000,
 * destroys its own object and destroys any open "Daily(Clone)" window.
 */
using UnityEngine;
using Boo.Lang.Runtime;
public class Activity_ShowCloseWin : MonoBehaviour{
	public virtual void Awake(){
		NotificationCenter.DefaultCenter().AddObserver(this,"on_HxActivityShowClose");
	}
	public virtual void on_HxActivityShowClose(Notification e){
		object ThingsName=Reflect.field(e.data, "EventThingsName");
		if(RuntimeServices.EqualityOperator(ThingsName, "Show")){
			ClickLayer.NowClickLayer = 1;
			animation.Play( "Windows_Show"    );
		}
		else if(RuntimeServices.EqualityOperator(ThingsName, "Hide")){
			ClickLayer.NowClickLayer = 0;
			Vector3 pos = transform.localPosition;
			pos.x = 1000;
			transform.localPosition = pos;
			DestroyImmediate( gameObject    );
			if(GameObject.Find("Daily(Clone)")!=null)
				DestroyImmediate(GameObject.Find("Daily(Clone)"));
		}
	}
	public virtual void Main(){}
}
