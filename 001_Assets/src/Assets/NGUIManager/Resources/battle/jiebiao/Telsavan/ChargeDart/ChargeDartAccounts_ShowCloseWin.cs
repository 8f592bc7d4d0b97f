/*
 * Shows or hides the charge-dart results window when an on_HxChargeDartAccountShowClose
 * notification arrives. Show raises ClickLayer one above the layer ChargeDartAccounts_Init
 * recorded in Awake and plays Windows_Show. Hide restores that layer, plays Windows_Hide and
 * destroys the object after one clip length. For example, if Init recorded 1, Show sets 2 and Hide
 * returns to 1.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ChargeDartAccounts_ShowCloseWin : MonoBehaviour {
	
	/// <summary>
	/// Assigned only in the Show branch, so Hide depends on an earlier Show on the same instance.
	/// </summary>
	private ChargeDartAccounts_Init cda_init;
	
	public virtual void Awake ()
	{
		NotificationCenter.DefaultCenter().AddObserver (this,"on_HxChargeDartAccountShowClose");
	}
	
	public virtual System.Collections.IEnumerator on_HxChargeDartAccountShowClose (Notification e)
	{
		object data = e.data; 
		string name = Reflect.field(data,"EventThingsName") as string;
		
		if (name == "Show"){
			cda_init = (ChargeDartAccounts_Init)this.gameObject
				.GetComponent(typeof(ChargeDartAccounts_Init));
			ClickLayer.NowClickLayer = cda_init.lastClickLayer + 1;
			this.animation.Play("Windows_Show");
		} else if (name == "Hide"){
			// The layer is restored before the hide animation starts, not after it ends.
			ClickLayer.NowClickLayer = cda_init.lastClickLayer;
			this.animation.Play("Windows_Hide");
			yield return new WaitForSeconds(this.animation.clip.length);
			Destroy(this.gameObject);
		}
	}
}
