/*
 * Turns a swipe on this collider into a page change. A press that hits this object starts a slip,
 * and while the button is held each frame's movement along SlipDir is compared with
 * JudgeSlipSpeed. The first frame that reaches the threshold posts "board_on_slip_change_page"
 * with "Next" or "Pre". No further message goes out until release, when init clears the state.
 * Input is read only while ClickLayer.NowClickLayer equals MyClickLayer, but a release always ends
 * the slip.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityScript.Lang;
using Object=UnityEngine.Object;
[Serializable]
public class Chapter_Page_Slip : MonoBehaviour
{
	public int MyClickLayer = 0;
	private Vector3 HitNotHitPoint;
	public float JudgeSlipSpeed = 8f;
	public int GUI2D = 8;
	private bool SlipStart = false;
	public string SlipDir = "Y";
	private Vector3 LastPositionWindows;
	private float DeltaSlipDis;
	private bool SendMsg = false;
	public Camera my_camera = ((Camera)null);
	public string my_camera_name = "MainCamera";
	public Chapter_Page_Slip()
	{
		// Sentinel that get_hit_point returns on a miss; Update compares against it to tell
		// whether the press hit this object.
		HitNotHitPoint = new Vector3(-100000f, -100.001f, -100.01f);
		JudgeSlipSpeed = 8f;
		GUI2D = 8;
		SlipDir = "Y";
		my_camera_name = "MainCamera";
	}
	public virtual void Awake()
	{
		if (my_camera == ((Camera)null))
		{
			if (my_camera_name == string.Empty)
			{
				my_camera_name = "MainCamera";
			}
			my_camera = GameObject.Find(my_camera_name).camera;
		}
	}
	public virtual Vector3 get_hit_point(Vector3 pos)
	{
		Ray _ray = my_camera.ScreenPointToRay(pos);
		RaycastHit _floorHit = default(RaycastHit);
		// Only layer GUI2D within 300 units counts, and the hit must be this object's own
		// transform, not another collider on that layer.
		return Physics.Raycast(_ray, out _floorHit, (float)300, (1 << GUI2D)) && _floorHit.transform == transform ? _floorHit.point : HitNotHitPoint;
	}
	private void init()
	{
		SlipStart = false;
		DeltaSlipDis = 0;
		SendMsg = false;
	}
	public virtual void Update()
	{
		Chapter_Page_Slip _gthis = this;
		if (ClickLayer.NowClickLayer == MyClickLayer)
		{
			Vector3 _currentMousePositionWindows = Input.mousePosition;
			if (Input.GetMouseButtonDown(0))
			{
				Vector3 _hitPosition = default(Vector3);
				if (!SlipStart)
				{
					_hitPosition = this.get_hit_point(_currentMousePositionWindows);
					if (_hitPosition != this.HitNotHitPoint)
					{
						SlipStart = true;
						LastPositionWindows = Input.mousePosition;
						// Returning here skips the drag check on the press frame, so movement is
						// measured from the next frame.
						return;
					}
				}
			}
			if (SlipStart && !SendMsg && Input.GetMouseButton(0))
			{
				// This is per-frame movement, not total drag: with JudgeSlipSpeed 8, moving 10
				// pixels in one frame triggers a page change, while 5 pixels every frame never
				// does.
				Vector3 _tempSubV = _currentMousePositionWindows - LastPositionWindows;
				LastPositionWindows = _currentMousePositionWindows;
				if (SlipDir == "X")
				{
					DeltaSlipDis = _tempSubV.x;
					if (!(Mathf.Abs(DeltaSlipDis) < JudgeSlipSpeed))
					{
						SendMsg = true;
					}
				}
				else if (SlipDir == "Y")
				{
					DeltaSlipDis = _tempSubV.y;
					if (!(Mathf.Abs(DeltaSlipDis) < JudgeSlipSpeed))
					{
						SendMsg = true;
					}
				}
				if (SendMsg)
				{
					if (SlipDir == "Y")
					{
						// On Y, upward motion gives "Next"; on X, leftward motion gives "Next".
						if (!(DeltaSlipDis <= 0))
						{
							NotificationCenter.DefaultCenter().PostNotification(this, "board_on_slip_change_page", "Next");
						}
						else
						{
							NotificationCenter.DefaultCenter().PostNotification(this, "board_on_slip_change_page", "Pre");
						}
					}
					else if (!(DeltaSlipDis >= 0))
					{
						NotificationCenter.DefaultCenter().PostNotification(this, "board_on_slip_change_page", "Next");
					}
					else
					{
						NotificationCenter.DefaultCenter().PostNotification(this, "board_on_slip_change_page", "Pre");
					}
				}
			}
		}
		if (Input.GetMouseButtonUp(0) && SlipStart)
		{
			_gthis.init();
		}
	}
	public virtual void Main()
	{
	}
}
