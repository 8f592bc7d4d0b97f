/*
 * Pages a row of content horizontally by dragging. on_drag slides Content by the x delta and
 * disables clicks on Content's child buttons. Release, or the half-second poll finding mouse
 * button 0 up, compares this object's world position at press and at release. A move of at least
 * 0.6 units turns the page; a shorter one snaps back. initPages must run first to set the page
 * count and the page width, which is the x gap from StartPoint to EndPoint.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class DragBox : MonoBehaviour
{
	public virtual void Main()
	{
	}
	
	public Transform Content;
	
	public Transform StartPoint;
	
	public Transform EndPoint;
	
	[NonSerialized]
	Vector3 old_position;
	
	[NonSerialized]
	CaculateAllBound ContentSrc;
	
	[NonSerialized]
	bool Is_Draging;
	
	[NonSerialized]
	Vector3 DragStartPos;
	
	[NonSerialized]
	Vector3 DragEndPos;
	
	[NonSerialized]
	float ChangePageDragDis = 0.6f;
	
	[NonSerialized]
	int TotalPages;
	
	[NonSerialized]
	int CurPage;
	
	[NonSerialized]
	int PrePageNum = 1;
	
	[NonSerialized]
	float EachPageDis;
	
	public virtual void Start()
	{
		old_position = transform.localPosition;
		ContentSrc = (CaculateAllBound)Content.GetComponent(typeof(CaculateAllBound));
		// Polls twice per second so that a drag whose release event was missed still ends once
		// mouse button 0 is up.
		InvokeRepeating("check_dragbox_outside", 0, 1F / 2F);
	}
	
	void check_dragbox_outside()
	{
		if (Is_Draging && !Input.GetMouseButton(0))
		{
			on_release();
		}
	}
	
	public virtual void on_press()
	{
		// The start point is this object's own world position, not the pointer position.
		DragStartPos = gameObject.transform.position;
	}
	
	public virtual void on_release()
	{
		DragEndPos = gameObject.transform.position;
		on_drag_end();
		Is_Draging = false;
		set_IsCanClick(true);
	}
	
	public virtual void on_release_outside()
	{
		DragEndPos = gameObject.transform.position;
		on_drag_end();
		Is_Draging = false;
		set_IsCanClick(true);
	}
	
	public virtual void on_drag_end()
	{
		float Distance;
		Distance = Vector3.Distance(DragStartPos, DragEndPos);
		
		// Example: start x 2 and end x 1.3 give a distance of 0.7, which is at least 0.6; start x
		// is greater, so "Left" advances a page.
		if (Distance >= ChangePageDragDis)
		{
			if (DragStartPos.x > DragEndPos.x)
			{
				drag_opt_change_page_opt("Left");
			} 
			else if (DragEndPos.x > DragStartPos.x)
			{
				drag_opt_change_page_opt("Right");
			}
		} 
		else if (Distance > 0)
		{
			set_obj_position();
		}
	}
	
	void drag_opt_change_page_opt(string Direction)
	{
		if (Direction == "Left")
		{
			// Page numbers stay between 1 and TotalPages; a drag past either end only snaps back.
			if (CurPage < TotalPages)
			{
				PrePageNum = CurPage;
				CurPage++;
				set_obj_position();
			} 
			else
			{
				set_obj_position();
			}
		} 
		else if (Direction == "Right")
		{
			if (CurPage > 1)
			{
				PrePageNum = CurPage;
				CurPage--;
				set_obj_position();
			} 
			else
			{
				set_obj_position();
			}
		}
	}
	
	public virtual void set_obj_position()
	{
		ContentSrc.caculate();
		Vector3 pos_temp;
		pos_temp = StartPoint.transform.position;
		// Page 1 lines Content up with StartPoint, and each later page shifts it left by
		// EachPageDis; for example, EachPageDis 5 and CurPage 3 give StartPoint.x minus 10.
		pos_temp.x -= (CurPage - 1) * EachPageDis;
		float x;
		x = pos_temp.x;
		Vector3 content_pos;
		content_pos = Content.position;
		content_pos.x = x;
		Content.position = content_pos;
		// Restores the local position saved in Start, undoing this object's drag movement.
		transform.localPosition = old_position;
	}
	
	public virtual void on_drag(Vector3 _drag_move_increated)
	{
		set_IsCanClick(false);
		int _z_pos;
		_z_pos = 48;
		Vector3 pos;
		pos = transform.position;
		pos.z = _z_pos;
		transform.position = pos;
		// Only the x component is applied, so Content moves horizontally.
		Content.Translate(new Vector3(_drag_move_increated.x, 0, 0));
		Is_Draging = true;
	}
	
	void set_IsCanClick(bool _boo)
	{
		Transform _temp_tran;
		GuiButton _oneBtn;
		// Walks only the direct children of Content.
		IEnumerator enumerator = ((IEnumerable)Content).GetEnumerator();
		while (enumerator.MoveNext())
		{
			_temp_tran = (Transform)enumerator.Current;
			_oneBtn = (GuiButton)_temp_tran.GetComponent("GuiButton");
			_oneBtn.IsCanClick = _boo;
		}
	}
	
	public virtual void initPages(int _totalPages, int _curPage)
	{
		TotalPages = _totalPages;
		CurPage = _curPage;
		// Until this runs, CurPage and EachPageDis are 0 and page changes have no effect.
		EachPageDis = EndPoint.position.x - StartPoint.position.x;
	}
	
	
}
