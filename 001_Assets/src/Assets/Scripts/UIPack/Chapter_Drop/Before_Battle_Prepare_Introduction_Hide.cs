/*
 * Closes the introduction panel on release. It moves PageBaseObject far away, restores the parent
 * click layer, stops both animations, and turns off the renderer of each direct child of the two
 * animation objects.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Before_Battle_Prepare_Introduction_Hide : MonoBehaviour
{
	public GameObject ShowPos;

	public GameObject PageBaseObject;

	public GameObject AnimationObject1;

	public GameObject AnimationObject2;

	/// <summary>
	/// The click layer restored on close; Before_Battle_Prepare_Introduction_Show raises it to 4
	/// when the panel opens.
	/// </summary>
	private int ParentPagelayer = 1;

	/// <summary>
	/// A point far from the scene, so moving the page here takes it out of sight while it stays
	/// active.
	/// </summary>
	private Vector3 HidePos = new Vector3((float)((-10000)), (float)((-10000)), (float)((-100000)));

	public Before_Battle_Prepare_Introduction_Hide()
	{
	}

	public virtual void on_release()
	{
		PageBaseObject.transform.position = HidePos;
		ClickLayer.NowClickLayer = ParentPagelayer;
		AnimationObject1.animation.Stop();
		AnimationObject2.animation.Stop();
		// Only direct children are visited, and each must have a renderer, or the assignment
		// fails.
		IEnumerator iterator = UnityRuntimeServices.GetEnumerator(AnimationObject1.transform);
		while (iterator.MoveNext())
		{
			Transform i = (Transform)Boo.Lang.Runtime.RuntimeServices.Coerce(iterator.Current, typeof(Transform));
			((Component) i).renderer.enabled = false;
		}
		IEnumerator iterator2 = UnityRuntimeServices.GetEnumerator(AnimationObject2.transform);
		while (iterator2.MoveNext())
		{
			Transform j = (Transform)Boo.Lang.Runtime.RuntimeServices.Coerce(iterator2.Current, typeof(Transform));
			((Component) j).renderer.enabled = false;
		}
	}
}
