/*
 * Pages a vertically stacked panel: page N rests at StartPoint's y minus (N-1) times EachPageDis,
 * keeping this object's own x and z. A page change comes either from this object's own movement
 * between press and release or from a "drag_opt_change_page" notification whose ReceivePage
 * matches MsgReceivePageName. Both paths go through drag_opt_change_page_opt, which keeps the page
 * within 1 to TotalPageNum and calls set_obj_position to tween there, update the page dots and
 * announce the new page. init_page_info must run first to set the page count, snap into place and
 * build one dot per page.
 */
using System;
using Boo.Lang.Runtime;

[System.Serializable]
public class Page_Drag_H : UnityEngine.MonoBehaviour
{
	public string MsgReceivePageName;
	private float DragStartTime;
	private float DragEndTime;
	private UnityEngine.Vector3 DragStartPos;
	private UnityEngine.Vector3 DragEndPos;
	/// <summary>
	/// Minimum world distance this object must move between press and release to count as a page
	/// turn.
	/// </summary>
	private float ChangePageDragDis;
	/// <summary>
	/// Vertical world distance between consecutive pages.
	/// </summary>
	private float EachPageDis;
	private int TotalPageNum;
	private int PageNum;
	/// <summary>
	/// The page shown before the last real change; set_all_page_point uses it to unselect the old
	/// dot.
	/// </summary>
	private int PrePageNum;
	/// <summary>
	/// Horizontal spacing of the page dots.
	/// </summary>
	private float EachPagePointDis;
	public UnityEngine.GameObject Page_Point_Object;
	public UnityEngine.GameObject Page_Point_Center_Point;
	public UnityEngine.GameObject Page_Point_Parent_Object;
	public UnityEngine.GameObject StartPoint;
	/// <summary>
	/// Dot objects indexed by page number minus 1, rebuilt by init_set_page_point.
	/// </summary>
	public System.Collections.ArrayList PagePointArr;
	/// <summary>
	/// SpriteX values given to a dot's sprite for the current page and for a page left behind.
	/// </summary>
	private int PagePointSelectBmpX;
	private int PagePointUnSelectBmpX;

	public Page_Drag_H()
	{
		this.MsgReceivePageName = string.Empty;
		this.ChangePageDragDis = 0.6f;
		this.EachPageDis = ((float)4);
		this.TotalPageNum = ((int)1);
		this.PageNum = ((int)1);
		this.PrePageNum = ((int)1);
		this.EachPagePointDis = 0.2f;
		this.PagePointArr = new System.Collections.ArrayList();
		this.PagePointSelectBmpX = ((int)443);
		this.PagePointUnSelectBmpX = ((int)465);
	}

	public virtual void Awake()
	{
		NotificationCenter notificationCenter = NotificationCenter.DefaultCenter();
		((NotificationCenter)notificationCenter).AddObserver(((object)this), "drag_opt_change_page");

		// Dots default to being children of this object.
		if (this.Page_Point_Parent_Object == null) this.Page_Point_Parent_Object = this.gameObject;
	}

	/// <summary>
	/// Records this object's position rather than the mouse, so only movement of the object itself
	/// between press and release is measured.
	/// </summary>
	public virtual void on_press()
	{
		this.DragStartTime = UnityEngine.Time.time;
		this.DragStartPos = this.gameObject.transform.position;
	}

	public virtual void on_release()
	{
		this.DragEndTime = UnityEngine.Time.time;
		this.DragEndPos = this.gameObject.transform.position;
		this.on_drag_end_opt();
	}

	public virtual void on_release_outside()
	{
		this.DragEndTime = UnityEngine.Time.time;
		this.DragEndPos = this.gameObject.transform.position;
		this.on_drag_end_opt();
	}

	/// <summary>
	/// With ChangePageDragDis 0.6, a move of 0.3 snaps back to the current page. A move of 1.0
	/// downward (y decreasing) asks for the next page with "Left", and 1.0 upward asks for the
	/// previous page with "Right".
	/// </summary>
	public virtual void on_drag_end_opt()
	{
		Page_Drag_H page_Drag_H = ((Page_Drag_H)(this));
		float num = UnityEngine.Vector3.Distance(this.DragStartPos, this.DragEndPos);
		if (num < this.ChangePageDragDis)
		{
			// A distance of exactly 0 means nothing moved, so no tween or messages are sent.
			if (0 != num)
			{
				((Page_Drag_H)(page_Drag_H)).set_obj_position();
			}
			return;
		}
		if (!(this.DragStartPos.y <= this.DragEndPos.y))
		{
			((Page_Drag_H)(page_Drag_H)).drag_opt_change_page_opt("Left");
		}
		else
		{
			// A long enough move with equal start and end y triggers nothing.
			if (!(this.DragEndPos.y <= this.DragStartPos.y))
			{
				((Page_Drag_H)(page_Drag_H)).drag_opt_change_page_opt("Right");
			}
		}
	}

	/// <summary>
	/// Listener for Button_Move swipes; notifications for other pages are ignored by comparing
	/// ReceivePage with MsgReceivePageName.
	/// </summary>
	public virtual void drag_opt_change_page(Notification e)
	{
		object haxe_lang_DynamicObject = ((object)(((Notification)e).data));
		if (!(haxe_lang_DynamicObject is haxe.lang.DynamicObject)) haxe_lang_DynamicObject = Boo.Lang.Runtime.RuntimeServices.Coerce(haxe_lang_DynamicObject, typeof(haxe.lang.DynamicObject));
		haxe.lang.DynamicObject v = (haxe.lang.DynamicObject)(haxe_lang_DynamicObject);
		if (((bool)Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(((object)(((haxe.lang.DynamicObject)(v)))), "ReceivePage"), ((string)MsgReceivePageName))))
		{
			Page_Drag_H page_Drag_H = ((Page_Drag_H)(this));
			object haxe_lang_DynamicObject2 = Reflect.field(((object)(((haxe.lang.DynamicObject)(v)))), "DragDir");
			if (!(haxe_lang_DynamicObject2 is string)) haxe_lang_DynamicObject2 = Boo.Lang.Runtime.RuntimeServices.Coerce(haxe_lang_DynamicObject2, typeof(string));
			string Direction = (string)(haxe_lang_DynamicObject2);
			((Page_Drag_H)(page_Drag_H)).drag_opt_change_page_opt(((string)(Direction)));
		}
	}

	/// <summary>
	/// Out-of-range requests still call set_obj_position so the panel snaps back; at page 3 of 3,
	/// "Left" stays on 3. Unknown directions return without moving.
	/// </summary>
	private void drag_opt_change_page_opt(string Direction)
	{
		if (Direction == "Left")
		{
			if ((int)(this.PageNum) >= ((int)(this.TotalPageNum)))
			{
				((Page_Drag_H)(this)).set_obj_position();
				return;
			}
			// PrePageNum changes only on a real page change, so a later snap re-applies the same
			// two dot sprites.
			this.PrePageNum = ((int)this.PageNum);
			this.PageNum = ((int)(((int)(this.PageNum + 1))));
			((Page_Drag_H)(this)).set_obj_position();
			return;
		}
		
		if (!(Direction == "Right"))
		{
			return;
		}
		if ((int)(this.PageNum) <= 1)
		{
			((Page_Drag_H)(this)).set_obj_position();
			return;
		}
		
		this.PrePageNum = ((int)this.PageNum);
		this.PageNum = ((int)(((int)(this.PageNum - 1))));
		((Page_Drag_H)(this)).set_obj_position();
	}

	/// <summary>
	/// Tweens to the current page over 0.15 seconds through the UnityTween on this object, keyed by
	/// the transform's name, then refreshes the dots and announces the page.
	/// </summary>
	private void set_obj_position()
	{
		Page_Drag_H page_Drag_H = ((Page_Drag_H)(this));
		UnityEngine.Vector3 vector = this.StartPoint.transform.position;
		vector.x = ((float)this.gameObject.transform.position.x);
		vector.z = ((float)this.gameObject.transform.position.z);
		// For example, StartPoint y 10, EachPageDis 4 and page 3 give y = 10 - 2 * 4 = 2.
		vector.y = ((float)(((float)vector.y) - ((int)(this.PageNum - 1)) * ((float)this.EachPageDis)));
		
		((UnityTween)((UnityTween)this.gameObject.GetComponent("UnityTween"))).TweenPosition(
			new TweenPositionObject { 
				tweenValue = ((UnityEngine.Vector3)(vector)),
				totalTime = 0.15f,
				id = ((UnityEngine.Object)(((UnityEngine.Component)(this.transform)))).name
			}
		);
		
		((Page_Drag_H)(page_Drag_H)).set_all_page_point();
		((UnityEngine.Component)(this)).SendMessage("on_drag_over_page_change", ((string)(this.PageNum.ToString())), UnityEngine.SendMessageOptions.DontRequireReceiver);
		// Listeners get the page as a string through SendMessage on this object and as an int
		// through this notification.
		NotificationCenter.DefaultCenter().PostNotification(((object)(this)), "on_drag_over_page_change_slip_bar", ((object)(((int)(this.PageNum)))));
	}

	/// <summary>
	/// Same target as set_obj_position, but placed at once with no tween, dot update or messages.
	/// </summary>
	private void set_obj_position_by_pagenum()
	{
		UnityEngine.Vector3 vector = this.StartPoint.transform.position;
		vector.x = ((float)this.gameObject.transform.position.x);
		vector.z = ((float)this.gameObject.transform.position.z);
		vector.y = ((float)(((float)vector.y) - ((int)(this.PageNum - 1)) * ((float)this.EachPageDis)));
		this.gameObject.transform.position = vector;
	}

	/// <summary>
	/// now_num counts from 1 and is expected to lie within 1 to total_num; PrePageNum equals
	/// PageNum afterward, so no dot is unselected until the first real change.
	/// </summary>
	public virtual void init_page_info(int total_num, int now_num, float each_page_dis)
	{
		Page_Drag_H page_Drag_H = ((Page_Drag_H)(this));
		this.EachPageDis = ((float)each_page_dis);
		this.TotalPageNum = ((int)total_num);
		this.PageNum = ((int)now_num);
		this.PrePageNum = ((int)now_num);
		((Page_Drag_H)(page_Drag_H)).set_obj_position_by_pagenum();
		((Page_Drag_H)(page_Drag_H)).init_set_page_point(((int)(total_num)), ((int)(now_num)));
		((UnityEngine.Component)(this)).SendMessage("on_drag_over_page_change", ((string)(this.PageNum.ToString())), UnityEngine.SendMessageOptions.DontRequireReceiver);
	}

	private void init_set_page_point(int total_page_num, int now_num)
	{
		int i = 0;
		// Old dots are destroyed immediately, and the list is refilled with placeholders so the
		// loops below can assign by index.
		for (; i < this.PagePointArr.Count; i++)
		{
		    UnityEngine.GameObject item = this.PagePointArr[(int)(i)] as UnityEngine.GameObject;
			UnityEngine.Object.DestroyImmediate(((UnityEngine.Object)((UnityEngine.GameObject)(item))));
		}
		this.PagePointArr.Clear();
		i = 0;
		for (; i < total_page_num; i++)
		{
			this.PagePointArr.Add(((object)null));
		}
		UnityEngine.Vector3 vector = this.Page_Point_Center_Point.transform.position;
		UnityEngine.Vector3 vector2 = this.Page_Point_Center_Point.transform.position;
		// With zero pages, no dots are created.
		if (total_page_num > 0)
		{
			int j;
			// Even counts straddle the center by half a gap, and odd counts put the middle dot on
			// the center; with spacing 0.2, four dots sit at -0.3, -0.1, +0.1 and +0.3, and three
			// at -0.2, 0 and +0.2.
			if ((int)(((int)(total_page_num % 2))) == ((int)(0)))
			{
				float num = ((float)((float)this.EachPagePointDis / ((int)2)));
				vector.x = ((float)(((float)vector.x) + ((float)num)));
				vector2.x = ((float)(((float)vector2.x) - ((float)num)));
			}
			else
			{
				vector2.x = ((float)(((float)vector2.x) - ((float)this.EachPagePointDis)));
			}
			// Fills the right half outward from index total/2, then the next loop fills the left
			// half outward from index total/2 - 1; only the current page's dot gets the selected
			// sprite, and the others keep the prefab's.
			for (j = ((int)(((int)(total_page_num / ((int)2))))); j < total_page_num; j++)
			{
				UnityEngine.GameObject page_Point_PrefabGood = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(((UnityEngine.Object)(this.Page_Point_Object)), ((UnityEngine.Vector3)(vector)), ((UnityEngine.Quaternion)(UnityEngine.Quaternion.identity)))));
				page_Point_PrefabGood.transform.parent = this.Page_Point_Parent_Object.transform;
				this.PagePointArr[(int)(j)] = page_Point_PrefabGood;
				vector.x = ((float)(((float)vector.x) + ((float)this.EachPagePointDis)));
				if ((bool)Boo.Lang.Runtime.RuntimeServices.EqualityOperator(j, ((int)(((int)(now_num - 1))))))
				{
					The_2D_Tile_Sprite_MeshUV the_2D_Tile_Sprite_MeshUV = ((The_2D_Tile_Sprite_MeshUV)(page_Point_PrefabGood.GetComponentInChildren(typeof(The_2D_Tile_Sprite_MeshUV))));
					((The_2D_Tile_Sprite_MeshUV)(the_2D_Tile_Sprite_MeshUV)).SpriteX = ((int)this.PagePointSelectBmpX);
					((The_2D_Tile_Sprite_MeshUV)(the_2D_Tile_Sprite_MeshUV)).set_mesh_uv();
				}
			}
			for (j = ((int)(((int)(total_page_num / ((int)2)) - 1))); j >= 0; j--)
			{
				UnityEngine.GameObject page_Point_PrefabGood2 = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(((UnityEngine.Object)(this.Page_Point_Object)), ((UnityEngine.Vector3)(vector2)), ((UnityEngine.Quaternion)(UnityEngine.Quaternion.identity)))));
				page_Point_PrefabGood2.transform.parent = this.Page_Point_Parent_Object.transform;
				this.PagePointArr[(int)(j)] = page_Point_PrefabGood2;
				vector2.x = ((float)(((float)vector2.x) - ((float)this.EachPagePointDis)));
				if ((bool)Boo.Lang.Runtime.RuntimeServices.EqualityOperator(j, ((int)(((int)(now_num - 1))))))
				{
					The_2D_Tile_Sprite_MeshUV the_2D_Tile_Sprite_MeshUV2 = ((The_2D_Tile_Sprite_MeshUV)(page_Point_PrefabGood2.GetComponentInChildren(typeof(The_2D_Tile_Sprite_MeshUV))));
					((The_2D_Tile_Sprite_MeshUV)(the_2D_Tile_Sprite_MeshUV2)).SpriteX = ((int)this.PagePointSelectBmpX);
					((The_2D_Tile_Sprite_MeshUV)(the_2D_Tile_Sprite_MeshUV2)).set_mesh_uv();
				}
			}
		}
	}

	/// <summary>
	/// Runs only after a page change: the new page's dot gets PagePointSelectBmpX and the previous
	/// page's dot gets PagePointUnSelectBmpX, both indexed by page number minus 1.
	/// </summary>
	private void set_all_page_point()
	{
		if (this.PrePageNum == this.PageNum)
		{
			return;
		}
		UnityEngine.GameObject item = this.PagePointArr[(int)(((int)(this.PageNum - 1)))] as UnityEngine.GameObject;
		The_2D_Tile_Sprite_MeshUV the_2D_Tile_Sprite_MeshUV = ((The_2D_Tile_Sprite_MeshUV)(((UnityEngine.GameObject)(item)).GetComponentInChildren(typeof(The_2D_Tile_Sprite_MeshUV))));
		((The_2D_Tile_Sprite_MeshUV)(the_2D_Tile_Sprite_MeshUV)).SpriteX = ((int)this.PagePointSelectBmpX);
		((The_2D_Tile_Sprite_MeshUV)(the_2D_Tile_Sprite_MeshUV)).set_mesh_uv();
		UnityEngine.GameObject item2 = this.PagePointArr[(int)(((int)(this.PrePageNum - 1)))] as UnityEngine.GameObject;
		The_2D_Tile_Sprite_MeshUV the_2D_Tile_Sprite_MeshUV2 = ((The_2D_Tile_Sprite_MeshUV)(((UnityEngine.GameObject)(item2)).GetComponentInChildren(typeof(The_2D_Tile_Sprite_MeshUV))));
		((The_2D_Tile_Sprite_MeshUV)(the_2D_Tile_Sprite_MeshUV2)).SpriteX = ((int)this.PagePointUnSelectBmpX);
		((The_2D_Tile_Sprite_MeshUV)(the_2D_Tile_Sprite_MeshUV2)).set_mesh_uv();
	}

	public virtual void Main()
	{
	}
}
