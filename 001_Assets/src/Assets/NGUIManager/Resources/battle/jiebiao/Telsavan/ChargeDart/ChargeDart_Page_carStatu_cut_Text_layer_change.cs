/*
 * Passes the int payload of this notification, together with this transform, to
 * Role_Operation.change_layer.
 */
using UnityEngine;

[System.Serializable]
public class ChargeDart_Page_carStatu_cut_Text_layer_change : MonoBehaviour {
	
	public virtual void Awake ()
	{
		NotificationCenter.DefaultCenter().AddObserver (this,"ChargeDart_Page_carStatu_cut_Text_layer_change_for_infocheck");
	}
	
	private void ChargeDart_Page_carStatu_cut_Text_layer_change_for_infocheck (Notification e)
	{
		// The data must be a boxed int, or this unboxing cast throws.
		int layer = (int)e.data;
		Role_Operation.change_layer((int)layer,this.transform);
	}
}
