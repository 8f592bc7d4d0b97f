/*
 * Marks one background tile among several. Each instance holds an id given through set_id. On
 * before_battle_exchange_bg, it sets SpriteX/SpriteY to 198/43 when the broadcast id matches its
 * id and to 4/42 otherwise, then calls set_mesh_uv.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Before_Battle_Prepare_bg_exchange_click : MonoBehaviour
{
	public Transform GatherHero_T;

	private The_2D_Tile_Sprite_MeshUV GatherHero_muv;

	private string MyId = string.Empty;

	public Before_Battle_Prepare_bg_exchange_click()
	{
	}

	public virtual void set_id(string _id)
	{
		MyId = _id;
	}

	public virtual string get_id()
	{
		return MyId;
	}

	public virtual void Awake()
	{
		// GatherHero_T must be assigned and must carry The_2D_Tile_Sprite_MeshUV before Awake
		// runs.
		GatherHero_muv = (The_2D_Tile_Sprite_MeshUV)((Component) GatherHero_T).GetComponent("The_2D_Tile_Sprite_MeshUV");
		NotificationCenter.DefaultCenter().AddObserver(this, "before_battle_exchange_bg");
	}

	public virtual void before_battle_exchange_bg(Notification e)
	{
		string id = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(e.data, typeof(string));
		if (id == MyId)
		{
			GatherHero_muv.SpriteX = 198;
			GatherHero_muv.SpriteY = 43;
		}
		else
		{
			GatherHero_muv.SpriteX = 4;
			GatherHero_muv.SpriteY = 42;
		}
		GatherHero_muv.set_mesh_uv();
	}
}
