/*
 * Shows a queue of system notice strings in two alternating text slots. system_notice_show_text
 * appends each posted string to NoticeArr. Each frame, Update gives the oldest entry to slot 1 if
 * its animation is idle, or else to slot 2 if that one is idle. show_animation sets the text,
 * shows the slot and starts its animation, then removes the entry. After a wait based on the
 * rendered text width, it stops and hides the slot.
 */
using System;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class System_Notice_Fly : UnityEngine.MonoBehaviour
{
	private UnityEngine.GameObject NoticeText;

	private UnityEngine.GameObject NoticeText1;

	private UnityEngine.GameObject NoticeText2;

	private Color_Text_Bmp_Main    color_text_main1;

	private Color_Text_Bmp_Main    color_text_main2;

	public ArrayList               NoticeArr;

	/// <summary>
	/// The summed text width is divided by this speed, and PerTextPassTime is added on top, to get
	/// the display time.
	/// </summary>
	private float                  TextShowSpeed = 0.6590707f;

	private float                  PerTextPassTime = 9F;

	public virtual  void  Awake()
	{
		NoticeText = gameObject;
		NotificationCenter.DefaultCenter().AddObserver(this, "system_notice_show_text");
		NoticeText1 = NoticeText.transform.Find("Text1").gameObject;
		NoticeText2 = NoticeText.transform.Find("Text2").gameObject;
		color_text_main1 = (Color_Text_Bmp_Main)NoticeText1.GetComponentInChildren(typeof(Color_Text_Bmp_Main));
		color_text_main2 = (Color_Text_Bmp_Main)NoticeText2.GetComponentInChildren(typeof(Color_Text_Bmp_Main));
		NoticeArr = new ArrayList();
		// Both slots stay hidden until a notice is assigned to them.
		visible_set(NoticeText1, false);
		visible_set(NoticeText2, false);
		return;
	}

	public virtual  void  Start()
	{
		return;
	}

	public virtual  void  Update()
	{
		// A slot counts as free when its animation is not playing. Play in show_notice makes it
		// busy within the same call, so at most one entry leaves the queue per frame.
		if (NoticeArr.Count > 0)
		{
			bool isAnimationPlaying1 = NoticeText1.animation.isPlaying;
			bool isAnimationPlaying2 = NoticeText2.animation.isPlaying;
			if (!isAnimationPlaying1)
			{
				StartCoroutine(show_animation(NoticeText1, color_text_main1));
			}
			else if (!isAnimationPlaying2)
			{
				StartCoroutine(show_animation(NoticeText2, color_text_main2));
			}
		}
	}

	public virtual  void  system_notice_show_text( Notification e  )
	{
		// The notification data must be a string; any other type throws on this cast.
		NoticeArr.Add((string)e.data);
		return;
	}

	public virtual  IEnumerator show_notice( Color_Text_Bmp_Main color_text , UnityEngine.GameObject _obj , string show_text  )
	{
		// The work runs as soon as the method is called, before StartCoroutine receives the empty
		// enumerator.
		color_text.change_text(show_text);
		visible_set(_obj, true);
		_obj.animation.Play();
		return UnityScript.Lang.UnityRuntimeServices.EmptyEnumerator;
	}

	private  IEnumerator show_animation( UnityEngine.GameObject _obj , Color_Text_Bmp_Main color_text_main  )
	{
		// StartCoroutine runs this method up to its first yield right away, so the entry is
		// removed before Update returns and can't be shown twice.
		string show_text = (string)NoticeArr[0];
		StartCoroutine(show_notice(color_text_main, _obj, show_text));
		NoticeArr.RemoveAt(0);
		// The width is measured after change_text has run, so it matches the new string.
		float _len = get_system_notice_length(_obj);
		// Example: a total width of 6.59 gives 6.59 / 0.6590707 + 9, about 19 seconds; text with
		// no renderers gives 9 seconds.
		yield return new UnityEngine.WaitForSeconds(_len / TextShowSpeed + PerTextPassTime);
		_obj.animation.Stop();
		visible_set(_obj, false);
	}

	public virtual  float get_system_notice_length( UnityEngine.GameObject _obj  )
	{
		float _len = 0;
		UnityEngine.GameObject text = _obj.transform.Find("Text").gameObject;
		// Adds up the world-space widths of every MeshRenderer under the slot's Text child.
		UnityEngine.Component[] texts = text.GetComponentsInChildren(typeof(UnityEngine.MeshRenderer));
		foreach (UnityEngine.MeshRenderer txt in texts)
		{
			_len += txt.bounds.size.x;
		}
		return _len;
	}

	public virtual  void  visible_set( UnityEngine.GameObject Obj , bool _visible  )
	{
		// Recurses through the whole subtree, toggling every renderer it finds. Objects without a
		// renderer are skipped, but their children are still visited.
		if (Obj.renderer != null)
		{
			Obj.renderer.enabled = _visible;
		}
		foreach (UnityEngine.Transform _tf in Obj.transform)
		{
			visible_set(_tf.gameObject, _visible);
		}
	}

	public virtual  void  Main()
	{
		return;
	}
}
