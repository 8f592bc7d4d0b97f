/*
 * Opens the introduction panel on release. It places PageBaseObject at ShowPos, sets the click
 * layer to 4, enables the renderers of AnimationObject's direct children and plays that object's
 * animation.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Before_Battle_Prepare_Introduction_Show : MonoBehaviour
{
	public GameObject ShowPos;

	public GameObject PageBaseObject;

	/// <summary>
	/// Before_Battle_Prepare_Introduction_Hide sets the layer back to 1 when the panel closes.
	/// </summary>
	private int PageLayer = 4;

	public GameObject AnimationObject;

	public Before_Battle_Prepare_Introduction_Show()
	{
	}

	public virtual void on_release()
	{
		PageBaseObject.transform.position = ShowPos.transform.position;
		ClickLayer.NowClickLayer = PageLayer;
		IEnumerator iterator = UnityRuntimeServices.GetEnumerator(AnimationObject.transform);
		while (iterator.MoveNext())
		{
			Transform i = (Transform)Boo.Lang.Runtime.RuntimeServices.Coerce(iterator.Current, typeof(Transform));
			((Component) i).renderer.enabled = true;
		}
		((Component) AnimationObject.transform).animation.Play();
	}
}
