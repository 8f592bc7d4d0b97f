/*
 * Shows a searched player's details when on_SearchServants_Info arrives, with the notification
 * data itself as the player object. It moves the info panel to local x 0 and fills name, identity,
 * level and strength labels. The identity text comes from the Grip component on the parent. The
 * action button reads "抢仆" (seize servant) when the identity is KING and "抓仆" (grab servant) for
 * anything else.
 */
using System;
using haxe.lang;
using Boo.Lang.Runtime;

[Serializable]
public class SearchServants : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform SearchServants_PlayerInfo;
	private UnityEngine.TextMesh nameText;
	
	public virtual void  Awake (){
		NotificationCenter.DefaultCenter().AddObserver(this, "on_SearchServants_Info");
	}
	
	public virtual void  on_SearchServants_Info ( Notification e  ){
		// The panel's y and z are kept; only x is reset to 0.
		int playerInfoX = 0;
		UnityEngine.Vector3 playerInfoPos = this.SearchServants_PlayerInfo.localPosition;
		playerInfoPos.x = playerInfoX;
		this.SearchServants_PlayerInfo.localPosition = playerInfoPos;
		// Unlike other handlers here, e.data is the player object directly, with no
		// EventThingsName or EventParam wrapper.
		DynamicObject data = ((DynamicObject)e.data);
		this.nameText = ((UnityEngine.TextMesh)((UnityEngine.Component)this.SearchServants_PlayerInfo.FindChild("SearchServants_Text_Name_Value")).GetComponent(typeof(UnityEngine.TextMesh)));
		// The local copy refers to the same TextMesh that was just stored in the field.
		UnityEngine.TextMesh nameText = this.nameText;
		nameText.text = (string)Reflect.field(data, "name");
		string slaveIdentity = (string)Reflect.field(data, "slaveIdentity");
		Grip grip = ((Grip)this.transform.parent.GetComponent("Grip"));
		UnityEngine.TextMesh identityText = ((UnityEngine.TextMesh)((UnityEngine.Component)this.SearchServants_PlayerInfo.FindChild("SearchServants_Text_Identity_Value")).GetComponent(typeof(UnityEngine.TextMesh)));
		// Grip.getIdentity converts the raw slaveIdentity value into the label text. This needs a
		// Grip component on this object's parent.
		identityText.text = grip.getIdentity(slaveIdentity);
		UnityEngine.TextMesh lvText = ((UnityEngine.TextMesh)((UnityEngine.Component)this.SearchServants_PlayerInfo.FindChild("SearchServants_Text_Lv_Value")).GetComponent(typeof(UnityEngine.TextMesh)));
		// Level and strength are converted with ToString, so a missing field throws here.
		lvText.text = Reflect.field(data, "level").ToString();
		UnityEngine.TextMesh powerText = ((UnityEngine.TextMesh)((UnityEngine.Component)this.SearchServants_PlayerInfo.FindChild("SearchServants_Text_Power_Value")).GetComponent(typeof(UnityEngine.TextMesh)));
		powerText.text = Reflect.field(data, "strength").ToString();
		UnityEngine.TextMesh buttonText = ((UnityEngine.TextMesh)((UnityEngine.Component)this.SearchServants_PlayerInfo.FindChild("SearchServants_ButtonTf")).GetComponent(typeof(UnityEngine.TextMesh)));
		if (RuntimeServices.EqualityOperator(slaveIdentity, "KING")){
			buttonText.text = "抢仆";
		}
		else{
			buttonText.text = "抓仆";
		}
	}
	
	public virtual void  Main (){}
}
