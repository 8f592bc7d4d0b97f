/*
 * Builds a row of reward icons as a coroutine. After a 0.2 s wait it creates the mask,
 * instantiates one WarCamp_RewardItem per entry under AllList, and sets each item's sprite offset
 * from the entry's Head.X and Head.Y. It clips each item with the mask's edges, then passes
 * DragBox the page count for pages of three. change_all_child_shader depends on PostionMaskSrc,
 * which showReward assigns before the loop.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class WarCamp_RewardTurnPages : MonoBehaviour
{
	public Transform WarCamp_RewardItem;

	public Transform AllList;

	public Transform PostionMask;

	private Transform warCamp_RewardItem;

	private SetMask PostionMaskSrc;

	public WarCamp_RewardTurnPages()
	{
	}

	/// <summary>
	/// info must be, or coerce to, an Array whose entries each have a Head with X and Y.
	/// </summary>
	public virtual IEnumerator showReward(object info)
	{
		yield return new WaitForSeconds(0.2f);
		PostionMaskSrc = (SetMask)(object)PostionMask.GetComponent(typeof(SetMask));
		PostionMaskSrc.create_mask();
		int pageSize = 3;
		if (!(info is Array))
		{
			info = RuntimeServices.Coerce(info, typeof(Array));
		}
		int itemCount = HxArray.getLength((Array)info);
		// Pages hold three items: 7 items give ceil(2.33) = 3 pages, and an empty list gives 0
		// pages while currentPage stays 1.
		int totalPages = (int)Mathf.Ceil((float)itemCount / pageSize);
		int currentPage = 1;
		The_2D_Tile_Sprite_MeshUV theMeshUV = null;
		global::haxe.lang.DynamicObject item = null;
		float spacing = 0.58f;
		for (int i = 0; i < itemCount; i++)
		{
			if (!(info is Array))
			{
				info = RuntimeServices.Coerce(info, typeof(Array));
			}
			object childByIndex = HxArray.getChildByIndex((Array)info, i);
			if (!(childByIndex is global::haxe.lang.DynamicObject))
			{
				childByIndex = RuntimeServices.Coerce(childByIndex, typeof(global::haxe.lang.DynamicObject));
			}
			item = (global::haxe.lang.DynamicObject)childByIndex;
			warCamp_RewardItem = (Transform)(object)UnityEngine.Object.Instantiate(WarCamp_RewardItem);
			warCamp_RewardItem.parent = ((Component)AllList).transform;
			theMeshUV = (The_2D_Tile_Sprite_MeshUV)(object)((Component)warCamp_RewardItem).GetComponent("The_2D_Tile_Sprite_MeshUV");
			theMeshUV.SpriteX = RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(item, "Head"), "X"));
			theMeshUV.SpriteY = RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(item, "Head"), "Y"));
			theMeshUV.set_mesh_uv();
			// Items are laid out 0.58 apart along x, so the fifth item (i = 4) sits at x = 2.32.
			warCamp_RewardItem.localPosition = new Vector3(spacing * (float)i, 0f, 0.1f);
			change_all_child_shader(warCamp_RewardItem);
		}
		DragBox component = (DragBox)(object)gameObject.GetComponent("DragBox");
		component.initPages(totalPages, currentPage);
	}

	/// <summary>
	/// Sets the clip edges and _clip = 1 on the given transform's own renderer material only, not
	/// on its children.
	/// </summary>
	public virtual void change_all_child_shader(Transform _Contents)
	{
		((Component)_Contents).renderer.material.SetFloat("_t", PostionMaskSrc._t);
		((Component)_Contents).renderer.material.SetFloat("_r", PostionMaskSrc._r);
		((Component)_Contents).renderer.material.SetFloat("_d", PostionMaskSrc._d);
		((Component)_Contents).renderer.material.SetFloat("_l", PostionMaskSrc._l);
		((Component)_Contents).renderer.material.SetFloat("_clip", 1f);
	}

	public virtual void Main()
	{
	}
}
