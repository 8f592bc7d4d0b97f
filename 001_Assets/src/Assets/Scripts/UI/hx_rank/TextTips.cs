/*
 * Floating tip that appears at its starting local position, drifts while visible and hides itself
 * after AnimitationPlayTime seconds. showTextTipsBmp picks a sprite region for two known strings,
 * and showTextTipsText sets a child TextMesh. Both then call tip_init to reset the position, show
 * the tip and restart the timer.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;

[Serializable]
public class TextTips : MonoBehaviour
{
	public float AnimitationPlayTime;

	public float GoUpSpeed;

	Vector3 OrginLocalPos;

	float AnimitationStartTime;

	public TextTips()
	{
		this.AnimitationPlayTime = 1;
		this.GoUpSpeed = 2;
	}

	public virtual void Awake()
	{
		// The start position is captured once here, and each later show snaps back to it.
		this.OrginLocalPos = this.transform.localPosition;
		this.AnimitationStartTime = Time.time;
		this.visible_set(false);
	}

	public virtual void showTextTipsBmp(string _str)
	{
		TextTips self_ = this;
		The_2D_Tile_Sprite_MeshUV _meshUV_0 = null;
		_meshUV_0 = (The_2D_Tile_Sprite_MeshUV)this.GetComponent("The_2D_Tile_Sprite_MeshUV");
		// Any other string keeps the previous sprite region but still rebuilds the UV and shows
		// the tip.
		if(_str == "Quality LvUp Succeed")
		{
			_meshUV_0.SpriteY = 5;
			_meshUV_0.SpriteX = 16;
			_meshUV_0.SpriteWidth = 192;
			_meshUV_0.SpriteHeight = 61;
		}
		else if(_str == "Quality LvUp Failed")
		{
			_meshUV_0.SpriteY = 5;
			_meshUV_0.SpriteX = 78;
			_meshUV_0.SpriteWidth = 192;
			_meshUV_0.SpriteHeight = 61;
		}
		_meshUV_0.set_mesh_uv();
		self_.tip_init();
	}

	public virtual void showTextTipsText(string _str)
	{
		TextTips self_ = this;
		TextMesh _textMesh_0 = (TextMesh)this.GetComponentInChildren(typeof(TextMesh));
		_textMesh_0.text = _str;
		self_.tip_init();
	}

	void tip_init()
	{
		this.transform.localPosition = this.OrginLocalPos;
		this.visible_set(true);
		this.AnimitationStartTime = Time.time;
	}

	public virtual void visible_set(bool visible)
	{
		this.gameObject.renderer.enabled = visible;
		Transform _iter_0;
		IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(this.transform);
		while(enumerator.MoveNext())
		{
			object temp_iter_0 = enumerator.Current;
			if(!(temp_iter_0 is Transform))
			{
				temp_iter_0 = RuntimeServices.Coerce(temp_iter_0, typeof(Transform));
			}
			_iter_0 = (Transform)temp_iter_0;
			// Only direct children are toggled, and each one must have a renderer.
			_iter_0.renderer.enabled = visible;
			UnityRuntimeServices.Update(enumerator, (Transform)_iter_0);
		}
	}

	public virtual void Update()
	{
		bool _visible_0 = true;
		if(this.transform.renderer.enabled == _visible_0)
		{
			// The root renderer's enabled state serves as the running flag. The tip moves along
			// its local y by -GoUpSpeed units per second. For example, with speed 2, after 0.5 s
			// it has moved 1 unit in negative y.
			float _speed_0 = Time.deltaTime * -1 * this.GoUpSpeed;
			this.transform.Translate(0, _speed_0, 0);
			if(!(Time.time <= this.AnimitationStartTime+this.AnimitationPlayTime))
			{
				this.visible_set(false);
			}
		}
	}

	public virtual void Main()
	{
	}
}
