/*
 * Acts on a button release according to BtnName. The upgrade button parses ShowText's text as a
 * number and posts main_on_event with a click event carrying Id and that value. The plus and minus
 * buttons post on_HxWing_upgrade_plusminus with their own name, and any other name does nothing.
 */
using System;
using UnityEngine;
using haxe.lang;

[Serializable]
public class Wing_Upgrade_Btn : MonoBehaviour {

	public GameObject ShowText;
	public string BtnName;
	private string Id;
	
	public Wing_Upgrade_Btn() {}
	
	public virtual void on_release()
	{
		string a_4 = this.BtnName;
		
		if (a_4 == "W_upgrade_Btn")
		{
			TextMesh tm = ((TextMesh) this.ShowText.GetComponent(typeof(TextMesh)));
			// Double.Parse throws on text that is not a number, and then no notification is sent.
			double exp = Double.Parse(tm.text);
			
			//发送消息
			DynamicObject param = new DynamicObject();
			Reflect.setField(param, "Id", this.Id);
			Reflect.setField(param, "Exp", exp);
			
			DynamicObject main_data = new DynamicObject();
			Reflect.setField(main_data,"EventType", "click");
			Reflect.setField(main_data,"EventNode", "Sobriquet");
			Reflect.setField(main_data,"EventFrom", "UIUpgrade");
			Reflect.setField(main_data,"EventThingsName", "Upgrade");
			Reflect.setField(main_data,"EventParam", param);
			
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event",main_data);
		}
		else if (a_4 == "W_upgrade_plus") NotificationCenter.DefaultCenter().PostNotification(this,"on_HxWing_upgrade_plusminus",this.BtnName);
		else if (a_4 == "W_upgrade_minus") NotificationCenter.DefaultCenter().PostNotification(this,"on_HxWing_upgrade_plusminus", this.BtnName);
	}
	
	public virtual void getCurrentId(string _id)
	{
		// Must be called before an upgrade release, or Id is sent as null.
		this.Id = _id;
	}
	
	public virtual void Main() {}
}
