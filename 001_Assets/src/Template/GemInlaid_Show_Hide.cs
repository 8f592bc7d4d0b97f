/*
 * Listens for "On_HxGemInlaidShowHide" notifications and branches on EventThingsName. "Show"
 * clears the equipped gems through GemInlaidAccept, sets click layer 1 and plays the show
 * animation. "Hide" deletes the props, moves the parent to y = -30, resets the click layer to 0
 * and destroys the parent.
 */
using UnityEngine;

[System.Serializable]
public class GemInlaid_Show_Hide : MonoBehaviour {
	private GemInlaidAccept GemInlaidInitJs;
	public virtual void Awake()
	{
	
		NotificationCenter.DefaultCenter().AddObserver(this, "On_HxGemInlaidShowHide");
		// GemInlaidAccept must be on this same object; if it is missing, both branches fail on a
		// null reference.
		GemInlaidInitJs = (GemInlaidAccept)transform.GetComponent("GemInlaidAccept");		
	}
	
	public virtual void On_HxGemInlaidShowHide(Notification e)
	{	
		if (object.Equals(Reflect.field(e.data, "EventThingsName"), "Show"))
		{
			GemInlaidInitJs.cleanAllGemInEquip();
			ClickLayer.NowClickLayer = 1;
			animation.Play("Windows_Show");
		}
		else if (object.Equals(Reflect.field(e.data, "EventThingsName"), "Hide"))
		{
			// 删除所有道具信息
			GemInlaidInitJs.Deleate_AllProp();
			// 移出屏幕
			Vector3 parentPos = transform.parent.position;
			parentPos.y = -30;
			transform.parent.position = parentPos;
			ClickLayer.NowClickLayer = 0;
			
			// DestroyImmediate removes the parent, and this component with it, at once.
			Object.DestroyImmediate(transform.parent.gameObject);
		}
	}
}
