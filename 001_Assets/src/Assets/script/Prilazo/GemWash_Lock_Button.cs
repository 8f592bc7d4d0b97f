/*
 * Handles a tap on a numbered lock slot in the gem-wash panel. It posts a "SelectFu" click with
 * num as Index to "main_on_event", moves the green bar onto the tapped button, and then sizes and
 * shifts two child bars in proportion to num. All four Transform fields must be assigned, and both
 * animate nodes need the named children.
 */
using System;
using ProtoBuf;
using haxe.lang;
using UnityEngine;
using Object = UnityEngine.Object;
[Serializable]
public class GemWash_Lock_Button : MonoBehaviour
{
	public Transform m_greenBar = null;

	public int num = default(int);

	public Transform animateTop = null;

	public Transform animateBut = null;

	private bool isClick = default(bool);

	public GemWash_Lock_Button()
	{
	}

	public virtual void  Awake()
	{
	}

	public virtual void  on_release()
	{
		DynamicObject sendData = new DynamicObject();
		DynamicObject paramData = new DynamicObject();
		Reflect.setField(paramData, "Index", num);
		Reflect.setField(sendData, "EventType", "click");
		Reflect.setField(sendData, "EventNode", "GemSuccinct");
		Reflect.setField(sendData, "EventFrom", "UIGemSuccinct");
		Reflect.setField(sendData, "EventThingsName", "SelectFu");
		Reflect.setField(sendData, "EventParam", paramData);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", sendData);
		// Only x and y are copied from this button, so the green bar keeps its own z.
		float posx = gameObject.transform.position.x;
		Vector3 v1 = m_greenBar.transform.position;
		float _g = v1.x = posx;
		Vector3 _g1 = m_greenBar.transform.position = v1;
		float posy = gameObject.transform.position.y;
		Vector3 v2 = m_greenBar.transform.position;
		float _g2 = v2.y = posy;
		Vector3 _g3 = m_greenBar.transform.position = v2;
		Transform topDi = animateTop.FindChild("GemWash_Top_Node_bg1");
		Transform butDi = animateBut.FindChild("GemWash_Top_Node_bg2");
		// Both bars get the same width, 0.819232 per step of num; for num 3 the x scale becomes
		// 2.457696.
		float di = 0.819232f * (float)num;
		Vector3 v3 = butDi.transform.localScale;
		float _g4 = v3.x = di;
		Vector3 _g5 = butDi.transform.localScale = v3;
		float _g6 = di;
		Vector3 v4 = topDi.transform.localScale;
		float _g7 = v4.x = _g6;
		Vector3 _g8 = topDi.transform.localScale = v4;
		// Each step starts one width further right: num 1 gives 0.01626011, and num 3 gives
		// 0.01626011 + 1.638464 = 1.65472411. Only the bottom bar is shifted.
		float posX = 0.01626011f + 0.819232f * (float)(num - 1);
		Vector3 v5 = butDi.transform.localPosition;
		float _g9 = v5.x = posX;
		Vector3 _g10 = butDi.transform.localPosition = v5;
		switch (num)
		{
			// For num 1 the widths set above are overwritten with zero, so both bars collapse and
			// no animation plays.
			case 1:
				int So0 = 0;
				Vector3 v6 = butDi.transform.localScale;
				float _g11 = v6.x = So0;
				Vector3 _g12 = butDi.transform.localScale = v6;
				int So1 = 0;
				Vector3 v7 = topDi.transform.localScale;
				float _g13 = v7.x = So1;
				Vector3 _g14 = topDi.transform.localScale = v7;

				break;
			// Values 2 to 6 replay the show animation on both nodes; any other num changes only
			// size and position.
			case 2:
				animateTop.animation.Play("GemWashAnimationShow");
				animateBut.animation.Play("GemWashAnimationShow");

				break;
			case 3:
				animateTop.animation.Play("GemWashAnimationShow");
				animateBut.animation.Play("GemWashAnimationShow");

				break;
			case 4:
				animateTop.animation.Play("GemWashAnimationShow");
				animateBut.animation.Play("GemWashAnimationShow");

				break;
			case 5:
				animateTop.animation.Play("GemWashAnimationShow");
				animateBut.animation.Play("GemWashAnimationShow");

				break;
			case 6:
				animateTop.animation.Play("GemWashAnimationShow");
				animateBut.animation.Play("GemWashAnimationShow");

				break;
		}
	}

	public virtual void  Main()
	{
	}
}
