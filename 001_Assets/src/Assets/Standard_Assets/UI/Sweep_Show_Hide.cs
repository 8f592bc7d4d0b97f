/*
 * Plays the sweep window's show and hide animations on on_HxSweep notifications. On Show, the
 * click layer becomes 2 if the result panel sits at local y 0 and 1 otherwise. On Hide, the code
 * waits for one clip length, sets the click layer to 0 and destroys the parent object.
 */
using System;
using System.Collections;

[Serializable]
public class Sweep_Show_Hide : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform Sweep_results_T;

	public virtual  void  Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxSweep");
		return;
	}

	public virtual  IEnumerator on_HxSweep( Notification e  )
	{
		System.Object thingsName = Reflect.field(e.data, "EventThingsName");
		if (Equals(thingsName, "Show"))
		{
			// Local y of 0 is where Sweep_Result_Show_Hide puts the result panel when it is shown.
			if (Sweep_results_T.transform.localPosition.y == 0)
			{
				ClickLayer.NowClickLayer = 2;
			}
			else
			{
				ClickLayer.NowClickLayer = 1;
			}
			animation.Play("Windows_Show");
		}
		else if (Equals(thingsName, "Hide"))
		{
			animation.Play("Windows_Hide");
			// The parent is destroyed only after this wait, so the hide animation gets time to
			// play.
			yield return new UnityEngine.WaitForSeconds(animation.clip.length);
			ClickLayer.NowClickLayer = 0;
			UnityEngine.Object.DestroyImmediate(transform.parent.gameObject);
		}
	}

	public virtual  void  Main()
	{
		return;
	}
}
