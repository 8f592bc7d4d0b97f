/*
 * Handles the on_drag_result_wing notification by unpacking its dynamic payload and passing it to
 * set_drag_result. set_drag_result uses the PageInfo cached in Start to find which slot the
 * dragged object started on, if any, and which slot centre the drop landed nearest. A drop from
 * outside the slots onto slot 0 or 1 sends equip info through PageInfo and shows the dropped
 * wing's sprite tile on the matching display.
 */
using System;
using UnityEngine;
using haxe.lang;
using Boo.Lang.Runtime;

[Serializable]
public class Wing_ItemList_On_Head_Map_Move : MonoBehaviour {

	public Transform Show_Bmp_left;
	public Transform Show_Bmp_right;
	private WingItem_set_page PageInfo;
	/// <summary>
	/// Largest distance in world units between the drop point and a slot centre for the drop to
	/// count as inside that slot; the constructor sets it to 0.7.
	/// </summary>
	private float crush_dis;
	
	public Wing_ItemList_On_Head_Map_Move()
	{
		this.crush_dis = ((float) 0.7);
	}
	
	public virtual void Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "on_drag_result_wing");
	}
	
	public virtual void Start()
	{
		this.PageInfo = ((WingItem_set_page) this.gameObject.GetComponent("WingItem_set_page"));
	}
	
	public virtual void on_drag_result_wing(Notification e)
	{
		object obj = e.data;
		if (!(obj is DynamicObject)) obj = RuntimeServices.Coerce(obj, typeof(DynamicObject));
		DynamicObject p = (DynamicObject) obj;
		int x = RuntimeServices.UnboxInt32(Reflect.field(p, "WingPointX"));
		int y = RuntimeServices.UnboxInt32(Reflect.field(p, "WingPointY"));
		this.set_drag_result(((Vector3) Reflect.field(p, "EndPos")), ((GameObject) Reflect.field(p, "OrginHeroObj")), ((string) Reflect.field(p, "WingId")), x, y);
	}
	
	public virtual void set_drag_result(Vector3 EndPos, GameObject OrginHeroObj, string WingId, int WingPointX, int WingPointY)
	{
		//判断是否在框内
		string orgin_pos = string.Empty;
		bool Is_In = false;
		int target_index = -1;
		int origin_pos_index = -1;
		
		// This start value is larger than any expected distance, so the first slot within
		// crush_dis always replaces it.
		float min_distance = ((float) 100000);
		
		//目标对象左还是右
		for (int i = 0; i < this.PageInfo.WingPosition.Length; i ++)
		{
			// The origin slot is found by exact float equality of x and y. WingCenterPoint is
			// indexed with the same i, so it needs at least as many entries as WingPosition.
			if (OrginHeroObj.transform.position.x == this.PageInfo.WingPosition[i].transform.position.x)
			{
				if (OrginHeroObj.transform.position.y == this.PageInfo.WingPosition[i].transform.position.y)
				{
					orgin_pos = "Left";
					origin_pos_index = i;
				}
			}
			
			Vector2 finger_end_pos = new Vector2(EndPos.x, EndPos.y);
			Vector2 wing_pos = new Vector2(this.PageInfo.WingCenterPoint[i].transform.position.x, this.PageInfo.WingCenterPoint[i].transform.position.y);
			float distance = Vector2.Distance(finger_end_pos, wing_pos);
			
			// Keeps the nearest centre within range. With distances of 0.5 to slot 0 and 0.3 to
			// slot 1, target_index ends as 1.
			if (distance <= this.crush_dis)
			{
				if (distance < min_distance)
				{
					target_index = i;
					Is_In = true;
					min_distance = distance;
				}
			}
		}
		
		// No exact position match means the object did not start on a slot.
		if (orgin_pos == string.Empty) orgin_pos = "Right";
		
		if (origin_pos_index != -1)
		{
			// Dropping an item back onto its own slot does nothing.
			if (origin_pos_index == target_index) return;
		}
		
		//left to right
		if (Is_In)
		{
			// Moves between slots are not acted on.
			if (orgin_pos == "Right")
			{
				this.PageInfo.left_to_right_send_equip_info(WingId, target_index);
				
				// The tile coordinates are applied before the renderer is enabled.
				if (target_index == 0)
				{
					The_2D_Tile_Sprite_MeshUV tile_info = ((The_2D_Tile_Sprite_MeshUV) this.Show_Bmp_left.GetComponent("The_2D_Tile_Sprite_MeshUV"));
					tile_info.SpriteX = WingPointX;
					tile_info.SpriteY = WingPointY;
					tile_info.set_mesh_uv();
					
					this.Show_Bmp_left.renderer.enabled = true;
				}
				else if (target_index == 1)
				{
					The_2D_Tile_Sprite_MeshUV tile_info = ((The_2D_Tile_Sprite_MeshUV) this.Show_Bmp_right.GetComponent("The_2D_Tile_Sprite_MeshUV"));
					tile_info.SpriteX = WingPointX;
					tile_info.SpriteY = WingPointY;
					tile_info.set_mesh_uv();
					
					this.Show_Bmp_right.renderer.enabled = true;
				}
			}
		}
	}
	
	public virtual void Main() {}
}
