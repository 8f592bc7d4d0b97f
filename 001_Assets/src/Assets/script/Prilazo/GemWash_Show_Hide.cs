/*
 * Opens or closes the gem-wash panel when the "On_HxGemWashShowHide" notification arrives,
 * choosing by the payload's EventThingsName.
 */
using System;
using ProtoBuf;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;
using Object = UnityEngine.Object;
[Serializable]
public class GemWash_Show_Hide : MonoBehaviour
{
	private GemWash_Init GemWashInitJs;

	public GemWash_Show_Hide()
	{
	}

	public virtual void  Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "On_HxGemWashShowHide");
		// Hide needs this GemWash_Init reference, so it must be on the same object.
		this.GemWashInitJs = (GemWash_Init) this.transform.GetComponent("GemWash_Init");
	}

	public virtual void  On_HxGemWashShowHide(Notification e)
	{
		object event_type = Reflect.field(e.data, "EventThingsName");
		if (RuntimeServices.EqualityOperator(event_type, "Show"))
		{
			// Show slides the panel to local x 0; names other than Show or Hide are ignored.
			ClickLayer.NowClickLayer = 1;
			float _g = 0;
			Vector3 v1 = transform.localPosition;
			float _g1 = v1.x = _g;
			Vector3 _g2 = this.transform.localPosition = v1;

			return;
		}
		else
		{
			if (RuntimeServices.EqualityOperator(event_type, "Hide"))
			{
				// Hide clears props, drops "GemWash(Clone)" to world y -30 and destroys the parent
				// immediately, which removes this component too.
				GemWashInitJs.Deleate_AllProp();
				float posY = -30f;
				Vector3 v1 = GameObject.Find("GemWash(Clone)").transform.position;
				float _g3 = v1.y = posY;
				Vector3 _g4 = GameObject.Find("GemWash(Clone)").transform.position = v1;
				ClickLayer.NowClickLayer = 0;
				Object.DestroyImmediate(this.transform.parent.gameObject);
			}
		}
	}

	public virtual void  Main()
	{
	}
}
