/*
 * Recolours this object's mesh by swapping its material according to a quality value carried in an
 * event. child_event_out reads Quality from EventParam.UserInfo for two event names and passes it
 * to changeColor, which maps quality bands to slots of mm.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using haxe.lang;

[Serializable]
public class Qualification_Upgrade_Text_ChangeNameColor : MonoBehaviour
{
	public Material[] mm;

	public virtual void Start()
	{
	}

	public virtual void child_event_out(global::haxe.lang.DynamicObject e)
	{
		object __eventThingsName_0 = Reflect.field(e, "EventThingsName");
		if(!(__eventThingsName_0 is string))
		{
			__eventThingsName_0 = RuntimeServices.Coerce(__eventThingsName_0, typeof(string));
		}
		string _eventThingsName_0 = (string)__eventThingsName_0;
		// Any other event name is ignored, so the current material stays.
		if(_eventThingsName_0 == "GetAllInfo" || _eventThingsName_0 == "QualityLvUp")
		{
			object __eventParam_0 = Reflect.field(e, "EventParam");
			if(!(__eventParam_0 is DynamicObject))
			{
				__eventParam_0 = RuntimeServices.Coerce(__eventParam_0, typeof(DynamicObject));
			}
			DynamicObject _eventParam_0 = (DynamicObject)__eventParam_0;
			object __userInfo_0 = Reflect.field(_eventParam_0, "UserInfo");
			if(!(__userInfo_0 is DynamicObject))
			{
				__userInfo_0 = RuntimeServices.Coerce(__userInfo_0, typeof(DynamicObject));
			}
			DynamicObject _userInfo_0 = (DynamicObject)__userInfo_0;
			int _quality_0 = RuntimeServices.UnboxInt32(Reflect.field(_userInfo_0, "Quality"));
			this.changeColor(_quality_0);
		}
	}

	public virtual void changeColor(int _quality)
	{
		// Bands are tested from the highest down: 130 and up uses mm[4], 70-129 uses mm[3], 50-69
		// uses mm[2], 30-49 uses mm[1], and anything lower, negatives included, uses mm[0]. For
		// example, 75 fails the first test and picks mm[3]. mm needs at least five entries.
		if(_quality >= 130)
		{
			((MeshRenderer)this.gameObject.GetComponent(typeof(MeshRenderer))).renderer.material = this.mm[4];
		}
		else if(_quality >= 70)
		{
			((MeshRenderer)this.gameObject.GetComponent(typeof(MeshRenderer))).renderer.material = this.mm[3];
		}
		else if(_quality >= 50)
		{
			((MeshRenderer)this.gameObject.GetComponent(typeof(MeshRenderer))).renderer.material = this.mm[2];
		}
		else if(_quality >= 30)
		{
			((MeshRenderer)this.gameObject.GetComponent(typeof(MeshRenderer))).renderer.material = this.mm[1];
		}
		else
		{
			((MeshRenderer)this.gameObject.GetComponent(typeof(MeshRenderer))).renderer.material = this.mm[0];
		}
	}

	public virtual void Main()
	{
	}
}
