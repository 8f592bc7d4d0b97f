/*
 * Switches between two introduction animations on release. BtnType 2 stops AnimationObj1, hides
 * its direct children's renderers, shows AnimationObj2's children and plays it. BtnType 1 does the
 * mirror image, and any other value does nothing. After a type 1 or 2 release, one animation is
 * visible and playing and the other is stopped and hidden.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Before_Battle_Prepare_Introdution_Btn : MonoBehaviour
{
	public GameObject AnimationObj1;

	public GameObject AnimationObj2;

	/// <summary>
	/// Set per button; only 1 and 2 have an effect.
	/// </summary>
	public int BtnType;

	public Before_Battle_Prepare_Introdution_Btn()
	{
	}

	public virtual void on_release()
	{
		if (BtnType == 2)
		{
			AnimationObj1.animation.Stop();
			IEnumerator iterator = UnityRuntimeServices.GetEnumerator(AnimationObj1.transform);
			while (iterator.MoveNext())
			{
				Transform i = (Transform)Boo.Lang.Runtime.RuntimeServices.Coerce(iterator.Current, typeof(Transform));
				((Component) i).renderer.enabled = false;
			}
			IEnumerator iterator2 = UnityRuntimeServices.GetEnumerator(AnimationObj2.transform);
			while (iterator2.MoveNext())
			{
				Transform j = (Transform)Boo.Lang.Runtime.RuntimeServices.Coerce(iterator2.Current, typeof(Transform));
				((Component) j).renderer.enabled = true;
			}
			// Played only after its children are enabled, so the animation starts out visible.
			AnimationObj2.animation.Play();
		}
		else
		{
		if (BtnType == 1)
		{
			AnimationObj2.animation.Stop();
			IEnumerator iterator3 = UnityRuntimeServices.GetEnumerator(AnimationObj2.transform);
			while (iterator3.MoveNext())
			{
				Transform k = (Transform)Boo.Lang.Runtime.RuntimeServices.Coerce(iterator3.Current, typeof(Transform));
				((Component) k).renderer.enabled = false;
			}
			IEnumerator iterator4 = UnityRuntimeServices.GetEnumerator(AnimationObj1.transform);
			while (iterator4.MoveNext())
			{
				Transform l = (Transform)Boo.Lang.Runtime.RuntimeServices.Coerce(iterator4.Current, typeof(Transform));
				((Component) l).renderer.enabled = true;
			}
			AnimationObj1.animation.Play();
		}
		}
	}
}
