/*
 * Listens for "on_HxArtifactShowClose". "Show" sets the global click layer to 1 and plays the
 * Windows_Show animation. "Hide" resets the layer to 0 and destroys this whole window object at
 * once, and other event names are ignored.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using haxe.lang;

[Serializable]
public class Artifacts_Show_Hide : MonoBehaviour
{
	public virtual void Awake() 
	{
		NotificationCenter.DefaultCenter().AddObserver(this,"on_HxArtifactShowClose");
	}
	
	public virtual void on_HxArtifactShowClose(Notification e) 
	{
		object _currentEventName = Reflect.field(e.data,"EventThingsName");
		if (RuntimeServices.EqualityOperator(_currentEventName,"Show")) 
		{
			ClickLayer.NowClickLayer = 1;
			animation.Play("Windows_Show");
		}
		else 
		{
			if (RuntimeServices.EqualityOperator(_currentEventName,"Hide")) 
			{
				ClickLayer.NowClickLayer = 0;
                    GameObject.DestroyImmediate(transform.gameObject);
			}
		}
	}

	public virtual void Main() 
	{
	}
}
