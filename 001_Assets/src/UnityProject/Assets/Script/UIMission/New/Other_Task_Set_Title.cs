/*
 * Sets the title text on a task background. For titles other than main it also remaps the sprite's
 * mesh UV using OtherTaskBgXY, so main titles keep the prefab's look. Awake must find the TextMesh
 * before set_title runs.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using haxe.lang;
[Serializable]
public class Other_Task_Set_Title : MonoBehaviour
{
	private TextMesh TitleText;
	private Vector2 OtherTaskBgXY;
	public Other_Task_Set_Title()
	{
		OtherTaskBgXY = new Vector2((float)107, (float)74);
	}
	public virtual void Awake()
	{
		TitleText = (TextMesh)((Component)transform).GetComponentInChildren(typeof(TextMesh));
	}
	public virtual void set_title(bool is_main, string _title)
	{
		TitleText.text = _title;
		if (!is_main)
		{
			The_2D_Tile_Sprite_MeshUV.set_mesh_uv_by_xy(gameObject, OtherTaskBgXY.x, OtherTaskBgXY.y);
		}
	}
	public virtual void Main()
	{
	}
}
