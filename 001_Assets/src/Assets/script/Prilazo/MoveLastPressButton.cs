/*
 * Tells a tap on a gem slot apart from a hold-and-drag. on_press starts a timer; a release before
 * m_totalTime seconds is passed to GemButton as a click. A longer hold, while the page is not
 * dragging, copies the slot sprite onto m_moveImage and makes it follow the pointer. On mouse-up,
 * gemMoveCenter picks an action from the drop position.
 */
using System;
using ProtoBuf;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;
using Object = UnityEngine.Object;
[Serializable]
public class MoveLastPressButton : MonoBehaviour
{
	public Transform m_gemCenterPos = null;

	public bool isCircle = default(bool);

	public float m_gemCenterR = 1.65f;

	public Transform selectBar = null;

	public Transform m_moveImage = null;

	public Transform m_touchBar = null;

	public bool isSlipDraging = default(bool);

	/// <summary>
	/// Hold time in seconds that separates a click from a drag.
	/// </summary>
	public float m_totalTime = 0.06f;

	private float m_nowTime = default(float);

	private bool m_isTimeMoveGem = default(bool);

	private bool m_isCanMoveGem = default(bool);

	private bool m_isButtonPress = default(bool);

	private GuiButton m_setNoDrag = null; //  拖拽界面设定为无效;

	private Page_Drag_New m_pageDrag = null; //  拖拽界面脚本;

	private GemButton gemButtonJs = null; //  槽位脚本;

	private bool updateStart = default(bool);

	/// <summary>
	/// Allows the drag to start once per press. It is cleared when a drag starts or the page drags,
	/// and set again in on_release.
	/// </summary>
	private bool isDone = true;

	public MoveLastPressButton()
	{
	}

	public virtual void  Awake()
	{
		this.gemButtonJs = (GemButton) this.transform.GetComponent("GemButton");
	}

	/// <summary>
	/// Update does nothing until this runs, because it sets updateStart.
	/// </summary>
	public virtual void  initDate()
	{
		this.m_setNoDrag = (GuiButton) this.m_touchBar.GetComponent(typeof(GuiButton));
		this.m_pageDrag = (Page_Drag_New) this.m_touchBar.GetComponent(typeof(Page_Drag_New));
		this.m_nowTime = 0;
		this.m_isCanMoveGem = true;
		this.updateStart = true;
	}

	public virtual void  on_release()
	{
		// A click counts only if the hold stayed below m_totalTime, the slot is not in sell mode
		// and the page was not dragged.
		if (!this.gemButtonJs.isShowSellStatu && !(this.m_nowTime >= this.m_totalTime) && !this.m_pageDrag.BackHasDrag)
		{
			string eventType = null;
			if (this.isCircle)
			{
				eventType = "RightClick";
			}
			else
			{
				eventType = "CenterClick";
			}
			this.gemButtonJs.sendClickEventData(eventType);
		}
		// Parks the drag image at (-20, -20), resets its sprite and UVs, then clears the press
		// state.
		int reset_x = -20;
		Vector3 v1 = m_moveImage.transform.position;
		float _g = v1.x = reset_x;
		Vector3 _g1 = m_moveImage.transform.position = v1;
		int reset_y = -20;
		Vector3 v2 = m_moveImage.transform.position;
		float _g2 = v2.y = reset_y;
		Vector3 _g3 = m_moveImage.transform.position = v2;
		The_2D_Tile_Sprite_MeshUV testUv = (The_2D_Tile_Sprite_MeshUV) m_moveImage.GetComponent(typeof(The_2D_Tile_Sprite_MeshUV));
		testUv.SpriteX = 1946;
		testUv.SpriteY = 1946;
		testUv.set_mesh_uv();
		this.m_isButtonPress = false;
		this.m_nowTime = 0;
		this.isDone = true;
	}

	public virtual void  on_press()
	{
		this.m_isButtonPress = true;
		this.m_nowTime = 0;
		// selectBar is moved only when it is assigned and the slot is neither selling nor empty.
		if ((bool) this.selectBar && !this.gemButtonJs.isShowSellStatu && !this.gemButtonJs.isShowEmpty)
		{
			float _xx = this.transform.position.x - 0.11f;
			{
				float _g = _xx;
				Vector3 v1 = this.selectBar.transform.position;
				float _g1 = v1.x = _g;
				Vector3 _g2 = this.selectBar.transform.position = v1;
			}
			float _yy = this.transform.position.y - 0.08f;
			{
				float _g3 = _yy;
				Vector3 v1 = this.selectBar.transform.position;
				float _g4 = v1.y = _g3;
				Vector3 _g5 = this.selectBar.transform.position = v1;
			}
		}
	}

	private void  setGemImage()
	{
		The_2D_Tile_Sprite_MeshUV testUv = (The_2D_Tile_Sprite_MeshUV) this.transform.GetComponent(typeof(The_2D_Tile_Sprite_MeshUV));
		The_2D_Tile_Sprite_MeshUV testUv1 = (The_2D_Tile_Sprite_MeshUV) this.m_moveImage.GetComponent(typeof(The_2D_Tile_Sprite_MeshUV));
		testUv1.SpriteX = testUv.SpriteX;
		testUv1.SpriteY = testUv.SpriteY;
		testUv1.set_mesh_uv();
	}

	public virtual void  Update()
	{
		MoveLastPressButton self = this;
		if (RuntimeServices.EqualityOperator(Und3WindowId.Get_WIN_id(), 32) && RuntimeServices.ToBool(this.updateStart))
		{
			if (!this.gemButtonJs.isShowSellStatu)
			{
				// A page drag cancels the press, and no gem drag can start until the next release.
				if (RuntimeServices.ToBool(this.m_pageDrag.BackHasDrag))
				{
					this.m_isCanMoveGem = false;
					this.m_isButtonPress = false;
					this.m_nowTime = 0;
					this.isDone = false;
				}
				else
				{
					this.m_isCanMoveGem = true;
				}
			}
			if (RuntimeServices.ToBool(this.m_isButtonPress))
			{
				this.m_nowTime += Time.deltaTime;
				// For example, with deltaTime 0.025, the third frame brings m_nowTime to 0.075,
				// which is past 0.06, so the drag starts.
				if (!(this.m_nowTime <= this.m_totalTime) && RuntimeServices.ToBool(this.m_isCanMoveGem) && RuntimeServices.ToBool(this.isDone))
				{
					this.m_isTimeMoveGem = true;
					this.m_setNoDrag.IsCanDrag = false;
					this.isDone = false;
					self.setGemImage();
				}
				if (Input.GetMouseButton(0) && RuntimeServices.ToBool(this.m_isTimeMoveGem))
				{
					// The image is placed 0.3 left of and below the pointer.
					Vector3 theTouchPos = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, this.m_moveImage.transform.position.z));
					float posx = theTouchPos.x - 0.3f;
					Vector3 v1 = this.m_moveImage.transform.position;
					float _g = v1.x = posx;
					Vector3 _g1 = this.m_moveImage.transform.position = v1;
					float posy = theTouchPos.y - 0.3f;
					Vector3 v2 = this.m_moveImage.transform.position;
					float _g2 = v2.y = posy;
					Vector3 _g3 = this.m_moveImage.transform.position = v2;
				}
			}
			// The drop is applied only if a drag started. The image always moves to y -100, and
			// page dragging is re-enabled.
			if (Input.GetMouseButtonUp(0) && RuntimeServices.ToBool(this.m_isButtonPress))
			{
				if (RuntimeServices.ToBool(this.m_isTimeMoveGem))
				{
					self.gemMoveCenter();
				}
				int posy = -100;
				Vector3 v1 = this.m_moveImage.transform.position;
				float _g = v1.y = posy;
				Vector3 _g1 = this.m_moveImage.transform.position = v1;
				this.m_setNoDrag.IsCanDrag = true;
				this.m_isTimeMoveGem = false;
				this.m_isCanMoveGem = true;
			}
		}
	}

	/// <summary>
	/// In circle mode, a drop inside m_gemCenterR sends ReceiveSendMessage: with the centre at
	/// (0,0), a drop at (1,1) is 1.41 away, inside 1.65. Otherwise, a drop right of the centre's x
	/// sends TakeOffGem.
	/// </summary>
	private void  gemMoveCenter()
	{
		Vector3 theTouchPos = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, Input.mousePosition.z));
		Vector2 v1 = new Vector2(this.m_gemCenterPos.transform.position.x, this.m_gemCenterPos.transform.position.y);
		Vector2 v2 = new Vector2(theTouchPos.x, theTouchPos.y);
		if (RuntimeServices.ToBool(this.isCircle))
		{
			if (!(Vector2.Distance(v1, v2) >= this.m_gemCenterR))
			{
				gameObject.SendMessage("ReceiveSendMessage", string.Empty);
			}
		}
		else
		{
			if (!(theTouchPos.x <= this.m_gemCenterPos.transform.position.x))
			{
				gameObject.SendMessage("TakeOffGem", string.Empty);
			}
		}
	}

	public virtual void  Main()
	{
	}
}
