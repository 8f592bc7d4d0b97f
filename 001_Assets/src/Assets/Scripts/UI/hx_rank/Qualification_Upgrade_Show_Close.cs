/*
 * Plays a window's show or hide animation when a notification arrives. On hide it waits for the
 * hide clip to finish, destroys the window, moves the object tagged People_Property back to x = 0,
 * and posts a notification asking for the common people page.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;
using haxe.lang;

[Serializable]
public class Qualification_Upgrade_Show_Close : MonoBehaviour
{
	public Transform Game_people;

	public virtual void Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this as MonoBehaviour, "on_HxPersonQualityLvUpShowClose");
	}

	public virtual IEnumerator on_HxPersonQualityLvUpShowClose(Notification e)
	{
		object _EventThingsName_0 = Reflect.field(e.data, "EventThingsName");
		if(RuntimeServices.EqualityOperator(_EventThingsName_0, "Show"))
		{
			this.animation.Play("Windows_Show");
		}
		else if(RuntimeServices.EqualityOperator(_EventThingsName_0, "Hide"))
		{
			this.animation.Play("Windows_Hide");
			// The yield holds back the destroy, the reposition and the follow-up notification
			// until the hide clip has fully played.
			yield return new WaitForSeconds(this.animation["Windows_Hide"].clip.length);
			GameObject.Destroy(this.transform.gameObject);
			float _a_0 = 0;
			Vector3 _g_0 = GameObject.FindWithTag("People_Property").transform.position;
			_g_0.x = _a_0;
			GameObject.FindWithTag("People_Property").transform.position = _g_0;
			NotificationCenter.DefaultCenter().PostNotification(this as MonoBehaviour, "game_people_common_page_show", null);
		}
	}

	public virtual void Main()
	{
	}
}
