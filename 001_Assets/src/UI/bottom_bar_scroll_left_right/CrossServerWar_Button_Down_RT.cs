/*
 * Drives one cross-server-war list button. Other code fills in its ids, race and index through the
 * setters. set_status switches its sprite region, scale and status-text material, and a press asks
 * the shared CrossServerWar_Data for a player's info. Awake must resolve that data component
 * before set_status or on_press run.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public class CrossServerWar_Button_Down_RT : MonoBehaviour
{
	private string id_up;

	private string id_down;

	private string race;

	private int index;

	private float status;

	public Transform state_txt_t;

	public Transform CrossServerWar_Data_T;

	private CrossServerWar_Data CrossServerWar_Data_Js;

	private The_2D_Tile_Sprite_MeshUV script_tx;

	public CrossServerWar_Button_Down_RT()
	{
	}

	/// <summary>
	/// Uses the assigned CrossServerWar_Data_T when one is set, and otherwise searches for the
	/// spawned "CrossServerWar(Clone)" object. If neither exists, GetComponent is called on null
	/// and Awake throws.
	/// </summary>
	public virtual void Awake()
	{
		if ((UnityEngine.Object)(object)CrossServerWar_Data_T != (UnityEngine.Object)null)
		{
			CrossServerWar_Data_Js = (CrossServerWar_Data)((Component)CrossServerWar_Data_T).GetComponent("CrossServerWar_Data");
			return;
		}
		CrossServerWar_Data_Js = (CrossServerWar_Data)GameObject.Find("CrossServerWar(Clone)").GetComponent(typeof(CrossServerWar_Data));
	}

	public virtual void set_id_up(string id)
	{
		id_up = id;
	}

	public virtual void set_id_down(string id)
	{
		id_down = id;
	}

	public virtual void set_race(string _race)
	{
		race = _race;
	}

	public virtual void set_index(int _index)
	{
		index = _index;
	}

	public virtual string get_id_up()
	{
		return id_up;
	}

	public virtual string get_id_down()
	{
		return id_down;
	}

	/// <summary>
	/// Statuses 0 and 1 share a scale and a 98x40 sprite rectangle; they differ only in SpriteY and
	/// in material index 8 or 5, so Color_Material needs at least nine entries. Status 2 uses a
	/// smaller scale and a 52x69 rectangle and hides the text. Any other value changes none of
	/// these and only refreshes the UVs.
	/// </summary>
	public virtual void set_status(float flag)
	{
		status = flag;
		The_2D_Tile_Sprite_MeshUV the_2D_Tile_Sprite_MeshUV = (The_2D_Tile_Sprite_MeshUV)((Component)this).GetComponent("The_2D_Tile_Sprite_MeshUV");
		if (status == 0f)
		{
			// localScale is a Vector3 struct, so it is copied, changed and written back.
			Vector3 localScale = ((Component)this).transform.localScale;
			localScale.x = 0.5607511f;
			((Component)this).transform.localScale = localScale;
			Vector3 localScale2 = ((Component)this).transform.localScale;
			localScale2.y = 0.2713604f;
			((Component)this).transform.localScale = localScale2;
			the_2D_Tile_Sprite_MeshUV.SpriteX = 531;
			the_2D_Tile_Sprite_MeshUV.SpriteY = 980;
			the_2D_Tile_Sprite_MeshUV.SpriteWidth = 98;
			the_2D_Tile_Sprite_MeshUV.SpriteHeight = 40;
			((Component)state_txt_t).renderer.material = CrossServerWar_Data_Js.Color_Material[8];
			((Component)state_txt_t).renderer.enabled = true;
		}
		else if (status == 1f)
		{
			Vector3 localScale3 = ((Component)this).transform.localScale;
			localScale3.x = 0.5607511f;
			((Component)this).transform.localScale = localScale3;
			Vector3 localScale4 = ((Component)this).transform.localScale;
			localScale4.y = 0.2713604f;
			((Component)this).transform.localScale = localScale4;
			the_2D_Tile_Sprite_MeshUV.SpriteX = 531;
			the_2D_Tile_Sprite_MeshUV.SpriteY = 938;
			the_2D_Tile_Sprite_MeshUV.SpriteWidth = 98;
			the_2D_Tile_Sprite_MeshUV.SpriteHeight = 40;
			((Component)state_txt_t).renderer.material = CrossServerWar_Data_Js.Color_Material[5];
			((Component)state_txt_t).renderer.enabled = true;
		}
		else if (status == 2f)
		{
			Vector3 localScale5 = ((Component)this).transform.localScale;
			localScale5.x = 0.40625f;
			((Component)this).transform.localScale = localScale5;
			Vector3 localScale6 = ((Component)this).transform.localScale;
			localScale6.y = 0.5390625f;
			((Component)this).transform.localScale = localScale6;
			the_2D_Tile_Sprite_MeshUV.SpriteX = 479;
			the_2D_Tile_Sprite_MeshUV.SpriteY = 955;
			the_2D_Tile_Sprite_MeshUV.SpriteWidth = 52;
			the_2D_Tile_Sprite_MeshUV.SpriteHeight = 69;
			((Component)state_txt_t).renderer.enabled = false;
		}
		// Called after the sprite rectangle is set so that the mesh UVs match the new region.
		the_2D_Tile_Sprite_MeshUV.set_mesh_uv();
	}

	public virtual void on_press()
	{
		// Status 0 ignores presses; every other status requests the player info for this button's
		// race and index.
		if (!(status == 0f))
		{
			CrossServerWar_Data_Js.RequestAppointmentPlayerInfo(race, index);
		}
	}

	public virtual void Main()
	{
	}
}
