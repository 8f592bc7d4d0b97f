/*
 * Shows and removes guide prefabs on notification. Awake subscribes to On_HxGuideShowHide; a Move
 * event clones the Up, Down or UpToMid prefab as a child, and a Hide event unparents every child
 * and destroys whichever clone each field last held.
 */
using UnityEngine;
using haxe.lang;
using Boo.Lang;
using Boo.Lang.Runtime;

[System.Serializable]
public class MainScenceGuide_up_down : MonoBehaviour {

	public Transform up_guide = null;
	public Transform up_to_mid_guide = null;	
	public Transform down_guide = null;
	
	Transform up_guide_T = null;
	Transform up_to_mid_guide_T = null;	
	Transform down_guide_T = null;
	
	public virtual void Awake () {
		NotificationCenter.DefaultCenter().AddObserver(this,"On_HxGuideShowHide");
	}
	
	//通知引用
	//检测引导状态
	public virtual void On_HxGuideShowHide(Notification e) {
		object xx = Reflect.field(e.data,"EventThingsName");
		// EventThingsName picks the action and EventParam the prefab; any other value does
		// nothing.
		if(RuntimeServices.EqualityOperator(xx, "Move")){
			if(RuntimeServices.EqualityOperator(Reflect.field(e.data,"EventParam"), "Up")){
				up_guide_T = Instantiate(up_guide) as Transform;
				up_guide_T.parent = transform;
			}else if(RuntimeServices.EqualityOperator(Reflect.field(e.data,"EventParam"), "Down")){
				down_guide_T = Instantiate(down_guide) as Transform;
				down_guide_T.parent = transform;
			}else if(RuntimeServices.EqualityOperator(Reflect.field(e.data,"EventParam"), "UpToMid")){
				up_to_mid_guide_T = Instantiate(up_to_mid_guide) as Transform;
				up_to_mid_guide_T.parent = transform;
			}
		}else if(RuntimeServices.EqualityOperator(xx, "Hide")){
			// DetachChildren unparents all children, not only the guide clones, while just the
			// three tracked instances are destroyed.
			transform.DetachChildren();
			if(up_guide_T != null)	Destroy(up_guide_T.gameObject);
			if(up_to_mid_guide_T != null)	Destroy(up_to_mid_guide_T.gameObject);
			if(down_guide_T != null)	Destroy(down_guide_T.gameObject);
		}
	}
	
	
	public virtual void Main(){}
}
