/*
 * Shows a one-shot prompt. show_tip sets the text on the child ColorTextMain and starts the
 * default animation, and Update destroys the object once that clip's length has elapsed since the
 * start.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class SystemPrompt : MonoBehaviour
{
	float AnimiStartTime;

	bool AnimiIsPlay;

	public virtual void show_tip(string _str)
	{
		SystemPrompt self_ = this;
		ColorTextMain _ColoMain_0 = (ColorTextMain)this.gameObject.GetComponentInChildren(typeof(ColorTextMain));
		_ColoMain_0.change_text(_str);
		_ColoMain_0.Text = _str;
		self_.animi_play();
	}

	void animi_play()
	{
		this.AnimiStartTime = Time.time;
		this.AnimiIsPlay = true;
		this.animation.Play();
	}

	public virtual void Update()
	{
		if(this.AnimiIsPlay && !(Time.time-this.AnimiStartTime < this.animation.clip.length))
		{
			GameObject.DestroyImmediate(this.gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
