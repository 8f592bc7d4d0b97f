/*
 * Hides the GatherHero page while the strength-hero battle array window is open and brings it back
 * when the window closes, driven by the EventThingsName of the
 * on_hx_Strength_hero_battle_array_show_close notification. Show stores the page's position, moves
 * the page far off-screen and sets the click layer. Hide plays the close animation, waits for its
 * clip length, restores both, and then destroys the window clone.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class Strength_Hero_Battle_Array_Show_Hide : MonoBehaviour
{
	private int CurPageLayer = 1;

	private GameObject ParentPage;

	private Vector3 parent_show_pos = Vector3.zero;

	private Vector3 parent_hide_pos = new Vector3(- 10000, - 10000, - 10000);

	public virtual void Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "on_hx_Strength_hero_battle_array_show_close");
		ParentPage = GameObject.Find("GatherHero(Clone)");
	}

	public virtual IEnumerator on_hx_Strength_hero_battle_array_show_close(Notification e)
	{
		object thingsName = Reflect.field(e.data, "EventThingsName");
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(thingsName, "Show"))
		{
			// Hide restores this saved value, so a Hide with no earlier Show moves the page to
			// Vector3.zero.
			parent_show_pos = ParentPage.transform.position;
			ParentPage.transform.position = parent_hide_pos;
			ClickLayer.NowClickLayer = CurPageLayer;
			animation.Play("Windows_Show");
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(thingsName, "Hide"))
		{
			animation.Play("Windows_Hide");
			yield return new WaitForSeconds(animation.clip.length);
			ClickLayer.NowClickLayer = 1;
			ParentPage.transform.position = parent_show_pos;
			UnityEngine.Object.DestroyImmediate(GameObject.Find("Strength_Hero_Battle_Array(Clone)"));
		}
	}
}
