/*
 * Turns a press on this button into one of three outcomes: a quick swipe posts a
 * "drag_opt_change_page" notification with a Left or Right direction, a short press sends
 * on_button_click, and a long hold starts a drag in which a shared display object copies HeadBmp's
 * sprite and follows CenterPoint until release sends on_button_drag_over with the end position.
 * on_press stamps the start position and time. Update checks the elapsed time against
 * PageChangeJudgeTime and DragClickJudgeTime every frame. on_release or on_release_outside picks
 * the outcome, and button_release_opt then clears the press state. Dragging also needs the sibling
 * GuiButton's IsCanDrag flag, which button_can_drag sets and release clears.
 */
using System;

[System.Serializable]
public class Button_Move : UnityEngine.MonoBehaviour
{
	public string MsgReceivePageName;
	public string MoveDirection;
	public bool BtnEnable;
	public bool BtnCanDrag;
	public bool BtnAllive;
	public bool JudgeBackDrag;
	public UnityEngine.GameObject DragObjectCenterPos;
	public UnityEngine.GameObject DragObject;
	public string DragObjectCenterPosName;
	public UnityEngine.GameObject CenterPoint;
	/// <summary>
	/// Seconds of holding that separate a click from a drag: releasing before this sends
	/// on_button_click, and once it has passed Update sets ButtonDrag.
	/// </summary>
	public float DragClickJudgeTime;
	/// <summary>
	/// Seconds within which a release is tested as a page-change swipe; while JudgeBackDrag is set,
	/// Update runs its own swipe test once the press is older than this.
	/// </summary>
	public float PageChangeJudgeTime;
	private float DragStartTime;
	private float DragEndTime;
	private UnityEngine.Vector3 DragStartPos;
	private UnityEngine.Vector3 DragEndPos;
	private The_2D_Tile_Sprite_MeshUV DragObjectUV;
	public UnityEngine.GameObject HeadBmp;
	private The_2D_Tile_Sprite_MeshUV HeadBmpUV;
	private object Camera;
	private bool ButtonIsPress;
	/// <summary>
	/// ButtonDrag marks that the hold outlasted DragClickJudgeTime; ButtonHasDrag marks that the
	/// drag display was actually shown, which is what release checks before reporting a drag end.
	/// </summary>
	private bool ButtonHasDrag;
	private bool ButtonDrag;
	/// <summary>
	/// World position of DragObjectCenterPos at release, handed out through set_on_drag_result.
	/// </summary>
	private UnityEngine.Vector3 DragOverPos;
	private UnityEngine.Vector3 BtnOrginPosition;
	private GuiButton BtnStateInfo;
	/// <summary>
	/// Minimum swipe speed, in screen pixels per second because Input.mousePosition distance is
	/// divided by seconds; for example 90 pixels in 0.15 s gives 600, which counts as a swipe.
	/// </summary>
	[System.NonSerialized]
	private static float ChangePageSpeed;

	public Button_Move()
	{
		this.MsgReceivePageName = string.Empty;
		this.MoveDirection = "X";
		this.BtnEnable = true;
		this.BtnCanDrag = true;
		this.BtnAllive = true;
		this.JudgeBackDrag = true;
		this.DragObjectCenterPosName = string.Empty;
		this.DragClickJudgeTime = 0.4f;
		this.PageChangeJudgeTime = 0.2f;
		this.DragOverPos = UnityEngine.Vector3.zero;
	}

	static Button_Move()
	{
		Button_Move.ChangePageSpeed = 300f;
	}

	/// <summary>
	/// Forces both gates back on at load, so any inspector values of BtnEnable and BtnAllive are
	/// overridden before Start runs.
	/// </summary>
	public virtual void Awake()
	{
		this.BtnEnable = true;
		this.BtnAllive = true;
	}

	public virtual void Start()
	{
		// Drag permission lives on the GuiButton of the same object; it starts off here and only
		// button_can_drag turns it on.
		this.BtnStateInfo = ((GuiButton)(((UnityEngine.Component)(this)).gameObject.GetComponent("GuiButton")));
		this.BtnStateInfo.IsCanDrag = false;
		// Stored so every release can snap the button back, and so the drag display is parked here
		// when it is hidden.
		this.BtnOrginPosition = ((UnityEngine.Component)(this)).transform.localPosition;
		if (this.BtnCanDrag)
		{

			// References already set in the inspector are kept; only empty ones are looked up: by
			// the child name Center_Point, by DragObjectCenterPosName, and by the Show_Bmp child
			// of that object.
			if (this.CenterPoint == null) this.CenterPoint = ((UnityEngine.Component)(this.transform.FindChild("Center_Point"))).gameObject;
			if (this.DragObjectCenterPos == null) this.DragObjectCenterPos = UnityEngine.GameObject.Find(this.DragObjectCenterPosName);
			if (this.DragObject == null) this.DragObject = ((UnityEngine.Component)(this.DragObjectCenterPos.transform.Find("Show_Bmp"))).gameObject;
			// HeadBmp is not looked up, so it has to be assigned whenever BtnCanDrag is true.
			this.HeadBmpUV = ((The_2D_Tile_Sprite_MeshUV)(((The_2D_Tile_Sprite_MeshUV)(this.HeadBmp.GetComponent("The_2D_Tile_Sprite_MeshUV")))));
			this.DragObjectUV = ((The_2D_Tile_Sprite_MeshUV)(((The_2D_Tile_Sprite_MeshUV)(this.DragObject.GetComponent("The_2D_Tile_Sprite_MeshUV")))));
		}
	}

	/// <summary>
	/// Called from Update while a press has lasted at least PageChangeJudgeTime; it measures
	/// average speed over the straight-line screen distance since DragStartTime. If that speed is
	/// too slow, it grants drag permission instead.
	/// </summary>
	public virtual void is_button_drag_or_screen_drag()
	{
		this.DragEndPos = ((UnityEngine.Vector3)(UnityEngine.Input.mousePosition));
		this.DragEndTime = UnityEngine.Time.time;
		float num = ((float)((float)((float)UnityEngine.Vector3.Distance(this.DragStartPos, this.DragEndPos))) / ((float)this.DragEndTime - this.DragStartTime));
		// Fast enough: the direction is taken from x alone, and an equal x posts nothing but still
		// ends the press.
		if (!(num < Button_Move.ChangePageSpeed))
		{
			haxe.lang.DynamicObject obj = new haxe.lang.DynamicObject();
			Reflect.setField(((object)(obj)), "ReceivePage", ((object)(this.MsgReceivePageName)));
			if (!(DragEndPos.x <= DragStartPos.x))
			{
				Reflect.setField(((object)(obj)), "DragDir", ((object)("Right")));
				NotificationCenter.DefaultCenter().PostNotification(((object)(this)), "drag_opt_change_page", ((object)(((haxe.lang.DynamicObject)(obj)))));
			}
			else if (!(DragStartPos.x <= DragEndPos.x))
			{
				Reflect.setField(((object)(obj)), "DragDir", ((object)("Left")));
				NotificationCenter.DefaultCenter().PostNotification(((object)(this)), "drag_opt_change_page", ((object)(((haxe.lang.DynamicObject)(obj)))));
			}
			// Restarting the clock and clearing ButtonIsPress stop Update from firing again and
			// make the later release skip straight to button_release_opt.
			this.DragStartTime = UnityEngine.Time.time;
			this.ButtonIsPress = false;
			return;
		}
		((Button_Move)(this)).button_can_drag();
	}

	/// <summary>
	/// Swipe test used on release, measuring speed along MoveDirection only; for example, X with 60
	/// pixels in 0.1 s gives 600, which passes the 300 threshold. A MoveDirection other than X or Y
	/// leaves the speed at 0, so the result is false. A true result tells on_release to skip the
	/// click.
	/// </summary>
	public virtual bool change_page_judge()
	{
		this.DragEndPos = ((UnityEngine.Vector3)(UnityEngine.Input.mousePosition));
		this.DragEndTime = UnityEngine.Time.time;
		float num = 0;
		if (this.MoveDirection == "X")
		{
			num = ((float)((float)UnityEngine.Mathf.Abs(((float)(((float)this.DragStartPos.x) - ((float)this.DragEndPos.x))))) / ((float)this.DragEndTime - this.DragStartTime));
		}
		else
		{
			if (this.MoveDirection == "Y")
			{
				num = ((float)((float)UnityEngine.Mathf.Abs(((float)(((float)this.DragStartPos.y) - ((float)this.DragEndPos.y))))) / ((float)this.DragEndTime - this.DragStartTime));
			}
		}
		int num2;
		if (!(num < Button_Move.ChangePageSpeed))
		{
			haxe.lang.DynamicObject obj = new haxe.lang.DynamicObject();
			Reflect.setField(((object)(obj)), "ReceivePage", ((object)(this.MsgReceivePageName)));
			// For Y, a move to a larger y is reported as Right and a move to a smaller y as Left.
			float start = (this.MoveDirection == "Y") ? this.DragStartPos.y : this.DragStartPos.x;
			float end = (this.MoveDirection == "Y") ? this.DragEndPos.y : this.DragEndPos.x;
			if (!(end <= start))
			{
				Reflect.setField(((object)(obj)), "DragDir", ((object)("Right")));
				NotificationCenter.DefaultCenter().PostNotification(((object)(this)), "drag_opt_change_page", ((object)(((haxe.lang.DynamicObject)(obj)))));
			}
			else if (!(start <= end))
			{
				Reflect.setField(((object)(obj)), "DragDir", ((object)("Left")));
				NotificationCenter.DefaultCenter().PostNotification(((object)(this)), "drag_opt_change_page", ((object)(((haxe.lang.DynamicObject)(obj)))));
			}
			num2 = 1;
		}
		else
		{
			num2 = 0;
		}
		return num2 != 0;
	}

	/// <summary>
	/// Ignored while disabled or not alive; otherwise stamps the start position and time that every
	/// later timing test reads.
	/// </summary>
	public virtual void on_press()
	{
		if (!(this.BtnEnable))
		{
			return;
		}
		if (!(this.BtnAllive))
		{
			return;
		}
		this.DragStartPos = ((UnityEngine.Vector3)(UnityEngine.Input.mousePosition));
		this.DragStartTime = UnityEngine.Time.time;
		this.ButtonIsPress = true;
		// With JudgeBackDrag off, drag permission is granted at once rather than after Update's
		// swipe test.
		if (!(this.JudgeBackDrag))
		{
			((Button_Move)(this)).button_can_drag();
		}
	}

	/// <summary>
	/// Only sets the flag; the drag itself starts in Update once ButtonDrag is also set and
	/// GuiButton reports is_can_drag.
	/// </summary>
	public virtual void button_can_drag()
	{
		if (!(this.BtnCanDrag))
		{
			return;
		}
		((GuiButton)(this.BtnStateInfo)).IsCanDrag = true;
	}

	/// <summary>
	/// With the default times, a release before 0.2 s is first tested as a swipe; if it is not a
	/// swipe and comes before 0.4 s it is a click; at 0.4 s or later a drag end is reported, but
	/// only if the drag display was shown.
	/// </summary>
	public virtual void on_release()
	{
		if (!(this.BtnEnable))
		{
			return;
		}
		if (!(this.BtnAllive))
		{
			return;
		}
		bool obj = false;
		if ((bool)(this.ButtonIsPress))
		{
			if (!(UnityEngine.Time.time - this.DragStartTime >= this.PageChangeJudgeTime))
			{
				obj = ((Button_Move)(this)).change_page_judge();
			}
			if (!(obj))
			{
				if (!(UnityEngine.Time.time - this.DragStartTime >= this.DragClickJudgeTime))
				{
					((UnityEngine.Component)(this)).SendMessage("on_button_click", ((object)null), UnityEngine.SendMessageOptions.DontRequireReceiver);
				}
				else
				{
					if (this.ButtonHasDrag)
					{
						// The end position is read before set_drag_camera_state moves the display
						// back, so listeners get the place where the drag stopped.
						this.DragOverPos = ((UnityEngine.Vector3)(this.DragObjectCenterPos.transform.position));
						((Button_Move)(this)).set_drag_camera_state(((UnityEngine.Vector3)(this.BtnOrginPosition)), false);
						((UnityEngine.Component)(this)).SendMessage("on_button_drag_over", ((haxe.lang.DynamicObject)(((Button_Move)(this)).set_on_drag_result())), UnityEngine.SendMessageOptions.DontRequireReceiver);
					}
				}
			}
		}
		((Button_Move)(this)).button_release_opt();
	}

	/// <summary>
	/// Releasing outside never clicks: an undragged press may still count as a swipe, and a shown
	/// drag is ended and reported the same way as in on_release.
	/// </summary>
	public virtual void on_release_outside()
	{
		if ((bool)(this.ButtonIsPress))
		{
			if (!(this.ButtonHasDrag))
			{
				if (!(UnityEngine.Time.time - this.DragStartTime >= this.PageChangeJudgeTime))
				{
					((Button_Move)(this)).change_page_judge();
				}
			}
			else
			{
				this.DragOverPos = ((UnityEngine.Vector3)(this.DragObjectCenterPos.transform.position));
				((Button_Move)(this)).set_drag_camera_state(((UnityEngine.Vector3)(this.BtnOrginPosition)), false);
				((UnityEngine.Component)(this)).SendMessage("on_button_drag_over", ((haxe.lang.DynamicObject)(((Button_Move)(this)).set_on_drag_result())), UnityEngine.SendMessageOptions.DontRequireReceiver);
			}
		}
		((Button_Move)(this)).button_release_opt();
	}

	/// <summary>
	/// Clears all press state; every release path ends here, otherwise Update would keep treating
	/// the button as held.
	/// </summary>
	public virtual void button_release_opt()
	{
		((UnityEngine.Component)(this)).transform.localPosition = ((UnityEngine.Vector3)(this.BtnOrginPosition));
		this.ButtonDrag = false;
		if ((bool)(this.BtnCanDrag))
		{
			this.BtnStateInfo.IsCanDrag = false;
		}
		this.ButtonHasDrag = false;
		this.ButtonIsPress = false;
	}

	/// <summary>
	/// Payload for on_button_drag_over; its single EndPos field holds DragOverPos as set just
	/// before the call.
	/// </summary>
	public virtual haxe.lang.DynamicObject set_on_drag_result()
	{
		haxe.lang.DynamicObject obj = new haxe.lang.DynamicObject();
		Reflect.setField(((object)(obj)), "EndPos", ((object)(this.DragOverPos)));
		return obj;
	}

	/// <summary>
	/// Per-frame part of the gesture: first the delayed swipe test, then promotion of a long hold
	/// to a drag and tracking of the drag display.
	/// </summary>
	public virtual void Update()
	{
		if (!(this.BtnEnable))
		{
			return;
		}
		if (!(this.BtnAllive))
		{
			return;
		}
		// The swipe test repeats every frame after PageChangeJudgeTime until a swipe fires or the
		// hold becomes a drag.
		if (!(this.ButtonDrag))
		{
			if ((bool)(this.JudgeBackDrag))
			{
				if ((bool)(this.ButtonIsPress))
				{
					if (!(UnityEngine.Time.time - this.DragStartTime < this.PageChangeJudgeTime))
					{
						((Button_Move)(this)).is_button_drag_or_screen_drag();
					}
				}
			}
		}
		if (this.BtnCanDrag)
		{
			if (this.ButtonIsPress)
			{
				if (!(UnityEngine.Time.time - this.DragStartTime < this.DragClickJudgeTime))
				{
					this.ButtonDrag = true;
				}
			}
			if (this.ButtonDrag)
			{
				// On the first frame the display is shown and the sprite copied; on later frames
				// DragObjectCenterPos follows CenterPoint.
				if (this.BtnStateInfo.is_can_drag())
				{
					if (!(this.ButtonHasDrag))
					{
						((Button_Move)(this)).set_drag_camera_state(((UnityEngine.Vector3)(this.CenterPoint.transform.position)), true);
						this.ButtonHasDrag = true;
					}
					else
					{
						this.DragObjectCenterPos.transform.position = this.CenterPoint.transform.position;
					}
				}
			}
		}
	}

	/// <summary>
	/// Moves the drag display and shows or hides it; the sprite is copied only when showing, before
	/// the renderer is turned on.
	/// </summary>
	public virtual void set_drag_camera_state(UnityEngine.Vector3 _position, bool _enable)
	{
		this.DragObjectCenterPos.transform.position = ((UnityEngine.Vector3)(_position));
		if ((bool)(_enable))
		{
			((Button_Move)(this)).bmp_transport();
		}
		this.DragObject.renderer.enabled = ((bool)(_enable));
	}

	/// <summary>
	/// Makes DragObject look like HeadBmp: the material is reassigned only when it differs, then
	/// the sprite rectangle is copied and set_mesh_uv is called to apply it.
	/// </summary>
	public virtual void bmp_transport()
	{
		
		if (!(this.DragObject.transform.renderer.material == this.HeadBmp.transform.renderer.material))
		{
			this.DragObject.transform.renderer.material = ((UnityEngine.Material)(this.HeadBmp.transform.renderer.material));
		}
		
		this.DragObjectUV.SpriteX = ((int)(this.HeadBmpUV.SpriteX));
		this.DragObjectUV.SpriteY = ((int)(this.HeadBmpUV.SpriteY));
		this.DragObjectUV.SpriteWidth = ((int)(this.HeadBmpUV.SpriteWidth));
		this.DragObjectUV.SpriteHeight = ((int)(this.HeadBmpUV.SpriteHeight));
		this.DragObjectUV.set_mesh_uv();
	}

	public virtual void Main()
	{
	}
}
