/*
 * Drags a group object along one axis (X or Y) with the mouse and lets it coast to a stop, then
 * clamps it between two edge markers. A press counts only if a raycast from my_camera hits this
 * object's own collider. Movement past a pixel threshold then switches from judging to sliding,
 * where Update adds screen deltas to scrollPosition and moves groupObj by the world-space
 * difference. After release, a decaying velocity keeps scrolling for inertiaDuration seconds, and
 * edge_judge then clamps the group and clears the drag state through init.
 */
using UnityEngine;

[System.Serializable]
public class Slip : MonoBehaviour
{
	public int MyClickLayer = (int) (0);
	/// <summary>
	/// Keeps the layer set in the Inspector so set_slip_back_state can restore it after disabling.
	/// </summary>
	private int MyClickLayerOrgin = (int) (0);
	public float SlipSpeed = 8f;
	public int GUI2D = 8;
	public GameObject groupObj;
	public GameObject StartEdgePosObj;
	public GameObject EndEdgePosObj;
	/// <summary>
	/// Only "X" and "Y" are handled; any other value makes every axis branch a no-op.
	/// </summary>
	public string SlipDir = "Y";
	public Camera my_camera;
	public string my_camera_name = "MainCamera";
	private Vector3 StartEdgePos;
	private Vector3 EndEdgePos;
	/// <summary>
	/// Content length along the slip axis, compared against the span between the two edge markers
	/// when clamping.
	/// </summary>
	public Vector3 SEDis = new Vector3();
	private float scrollVelocity = (float) (0);
	private float timeTouchPhaseEnded = (float) (0);
	public float inertiaDuration = 0.5000f;
	private float inertiaDurationTimes = (float) (1);
	private Vector2 lastDeltaPos = new Vector2();
	private Vector2 scrollPosition = Vector2.zero;
	private Vector2 OldscrollPosition = Vector2.zero;
	/// <summary>
	/// Sentinel returned by get_hit_point on a miss; callers compare against it with != to tell hit
	/// from miss.
	/// </summary>
	private Vector3 HitNotHitPoint = new Vector3((float) (-100000), -100.001f, (float) (-100.01));
	/// <summary>
	/// Stays true from drag detection through the inertia phase until init clears it, so
	/// back_is_sliping reports coasting too.
	/// </summary>
	public bool IsSliping = (bool) (false);
	public bool JudgeSlipStart = (bool) (false);
	public bool SlipStart = (bool) (false);
	private bool SlipMouseUp = (bool) (false);
	private Vector3 LastPositionWindows = new Vector3();
	private float LastTimeWindows = (float) (0);
	/// <summary>
	/// Sum of absolute world-space movement since the last press or init, read by
	/// is_btn_on_back_can_click.
	/// </summary>
	private float TotalSlipDis = (float) (0);
	private Vector2 PressPosition = Vector2.zero;
	/// <summary>
	/// StartEdgePosObj and EndEdgePosObj must be assigned, and their local positions are read only
	/// here, so moving the markers later has no effect on clamping.
	/// </summary>
	public virtual void  Awake()
	{
		MyClickLayerOrgin = MyClickLayer;
		IsSliping = false;
		SlipStart = false;
		StartEdgePos = StartEdgePosObj.transform.localPosition;
		EndEdgePos = EndEdgePosObj.transform.localPosition;
		if (groupObj == null)
		{
			groupObj = this.gameObject;
		}
		if (my_camera == null)
		{
			if (my_camera_name == string.Empty)
			{
				my_camera_name = "MainCamera";
			}
			my_camera = GameObject.Find(my_camera_name).camera;
		}
	}
	public virtual bool back_is_sliping()
	{
		return IsSliping;
	}
	/// <summary>
	/// Shifts the group so obj sits between the edge markers, using world positions. Example on X:
	/// end edge 10, obj 12, mesh_size 1, group 0 gives group x = 0 + (10 - 12 - 1) = -3. edge_judge
	/// then clamps the result.
	/// </summary>
	public virtual void  set_obj_in_slipback_show(GameObject obj, float mesh_size)
	{
		if (SlipDir == "X")
		{
			if (obj.transform.position.x > EndEdgePosObj.transform.position.x)
			{
				float newX = groupObj.transform.position.x + (EndEdgePosObj.transform.position.x - obj.transform.position.x - mesh_size);
				Vector3 groupPos = groupObj.transform.position;
				groupPos.x = newX;
				groupObj.transform.position = groupPos;
			}
			else
			{
				if (obj.transform.position.x < StartEdgePosObj.transform.position.x)
				{
					float startX = groupObj.transform.position.x + (StartEdgePosObj.transform.position.x - obj.transform.position.x);
					Vector3 startGroupPos = groupObj.transform.position;
					startGroupPos.x = startX;
					groupObj.transform.position = startGroupPos;
				}
			}
		}
		else
		{
			if (SlipDir == "Y")
			{
				if (obj.transform.position.y > EndEdgePosObj.transform.position.y)
				{
					float newY = groupObj.transform.position.y + (EndEdgePosObj.transform.position.y - obj.transform.position.y - mesh_size);
					Vector3 endGroupPos = groupObj.transform.position;
					endGroupPos.y = newY;
					groupObj.transform.position = endGroupPos;
				}
				else
				{
					if (obj.transform.position.y < StartEdgePosObj.transform.position.y)
					{
						float startY = groupObj.transform.position.y + (StartEdgePosObj.transform.position.y - obj.transform.position.y);
						Vector3 startGroupPosY = groupObj.transform.position;
						startGroupPosY.y = startY;
						groupObj.transform.position = startGroupPosY;
					}
				}
			}
		}
		edge_judge();
	}
	/// <summary>
	/// Places the group at the start edge plus _offset on the slip axis, with no clamping.
	/// </summary>
	public virtual void  set_slip_back_offset(float _offset)
	{
		if (SlipDir == "X")
		{
			groupObj.transform.localPosition = new Vector3(StartEdgePos.x + _offset, groupObj.transform.localPosition.y, groupObj.transform.localPosition.z);
		}
		else
		{
			if (SlipDir == "Y")
			{
				groupObj.transform.localPosition = new Vector3(groupObj.transform.localPosition.x, StartEdgePos.y + _offset, groupObj.transform.localPosition.z);
			}
		}
	}
	/// <summary>
	/// Update runs its body only while ClickLayer.NowClickLayer equals MyClickLayer, so -1111 stops
	/// input unless that layer value is ever current.
	/// </summary>
	public virtual void  set_slip_back_state(bool _enable)
	{
		if (_enable)
		{
			MyClickLayer = MyClickLayerOrgin;
		}
		else
		{
			MyClickLayer = -1111;
		}
	}
	/// <summary>
	/// A zero-sized BoxCollider cannot be hit by get_hit_point's raycast, so disabling it also
	/// stops drags from starting.
	/// </summary>
	public virtual void  set_slip_back_drag_box_size(bool _enable)
	{
		BoxCollider boxCollider = (BoxCollider)((Transform)transform).GetComponent(typeof(BoxCollider));
		if (_enable)
		{
			boxCollider.size = new Vector3(1, 1, 0);
		}
		else
		{
			boxCollider.size = new Vector3(0, 0, 0);
		}
	}
	/// <summary>
	/// GUI2D is the layer index get_hit_point shifts into its raycast mask (1 &lt;&lt; GUI2D).
	/// </summary>
	public virtual void  set_slip_back_drag_gui_clicklayer(bool _enable)
	{
		if (_enable)
		{
			GUI2D = 9;
		}
		else
		{
			GUI2D = -1000;
		}
	}
	/// <summary>
	/// Lets buttons on the sliding content tell a tap from a drag: clicks count only if the content
	/// moved at most 0.05 world units in total.
	/// </summary>
	public virtual bool is_btn_on_back_can_click()
	{
		if (TotalSlipDis <= ((float) (0.05)))
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	public virtual void  set_end_edge_pos_dis(Vector3 _dis)
	{
		SEDis = _dis;
	}
	public virtual void  reset_page_pos()
	{
		if (SlipDir == "X")
		{
			groupObj.transform.localPosition = new Vector3(StartEdgePos.x, groupObj.transform.localPosition.y, groupObj.transform.localPosition.z);
		}
		else
		{
			if (SlipDir == "Y")
			{
				groupObj.transform.localPosition = new Vector3(groupObj.transform.localPosition.x, StartEdgePos.y, groupObj.transform.localPosition.z);
			}
		}
		edge_judge();
	}
	/// <summary>
	/// Moves the group so its far end lines up with the end edge. Example on Y: SEDis.y 500 and
	/// marker span 300 give overflow 200, so the group goes to StartEdgePos.y - 200. Content no
	/// longer than the span leaves the position unchanged.
	/// </summary>
	public virtual void  reset_page_bottom()
	{
		float overflow = (float) (0);
		if (SlipDir == "X")
		{
			overflow = SEDis.x - Mathf.Abs(EndEdgePos.x - StartEdgePos.x);
			if (overflow > 0)
			{
				groupObj.transform.localPosition = new Vector3(StartEdgePos.x - overflow, groupObj.transform.localPosition.y, groupObj.transform.localPosition.z);
			}
		}
		else
		{
			if (SlipDir == "Y")
			{
				overflow = SEDis.y - Mathf.Abs(EndEdgePos.y - StartEdgePos.y);
				if (overflow > 0)
				{
					groupObj.transform.localPosition = new Vector3(groupObj.transform.localPosition.x, StartEdgePos.y - overflow, groupObj.transform.localPosition.z);
				}
			}
		}
	}
	/// <summary>
	/// Casts up to 300 units against the single GUI2D layer. A hit on another collider on that
	/// layer still counts as a miss.
	/// </summary>
	public virtual Vector3 get_hit_point(Vector3 pos)
	{
		Ray ray = my_camera.ScreenPointToRay(pos);
		RaycastHit hit = (RaycastHit) (new RaycastHit());
		if (Physics.Raycast(ray, out hit, (float) (300), 1 << GUI2D) && hit.transform == transform)
		{
			return hit.point;
		}
		else
		{
			return HitNotHitPoint;
		}
	}
	/// <summary>
	/// Clears drag and inertia state, including SlipMouseUp, so the settle step in Update runs once
	/// per release.
	/// </summary>
	private void  init()
	{
		scrollVelocity = 0;
		OldscrollPosition = Vector2.zero;
		scrollPosition = Vector2.zero;
		TotalSlipDis = 0;
		SlipStart = false;
		IsSliping = false;
		SlipMouseUp = false;
		lastDeltaPos = Vector2.zero;
	}
	/// <summary>
	/// Resets state, then clamps the group's local position on the slip axis. Example with start 0,
	/// end 300 and SEDis 500: the allowed range is [-200, 0], so 50 becomes 0 and -250 becomes
	/// -200. When SEDis is at most end minus start, the group is pinned to the start edge.
	/// </summary>
	public virtual void  edge_judge()
	{
		init();
		if (SlipDir == "X")
		{
			if (SEDis.x <= EndEdgePos.x - StartEdgePos.x)
			{
				groupObj.transform.localPosition = new Vector3(StartEdgePos.x, groupObj.transform.localPosition.y, groupObj.transform.localPosition.z);
			}
			else
			{
				if (groupObj.transform.localPosition.x > StartEdgePos.x)
				{
					groupObj.transform.localPosition = new Vector3(StartEdgePos.x, groupObj.transform.localPosition.y, groupObj.transform.localPosition.z);
				}
				else
				{
					if (groupObj.transform.localPosition.x + SEDis.x < EndEdgePos.x)
					{
						groupObj.transform.localPosition = new Vector3(EndEdgePos.x - SEDis.x, groupObj.transform.localPosition.y, groupObj.transform.localPosition.z);
					}
				}
			}
		}
		else
		{
			if (SlipDir == "Y")
			{
				if (SEDis.y <= EndEdgePos.y - StartEdgePos.y)
				{
					groupObj.transform.localPosition = new Vector3(groupObj.transform.localPosition.x, StartEdgePos.y, groupObj.transform.localPosition.z);
				}
				else
				{
					if (groupObj.transform.localPosition.y > StartEdgePos.y)
					{
						groupObj.transform.localPosition = new Vector3(groupObj.transform.localPosition.x, StartEdgePos.y, groupObj.transform.localPosition.z);
					}
					else
					{
						if (groupObj.transform.localPosition.y + SEDis.y < EndEdgePos.y)
						{
							groupObj.transform.localPosition = new Vector3(groupObj.transform.localPosition.x, EndEdgePos.y - SEDis.y, groupObj.transform.localPosition.z);
						}
					}
				}
			}
		}
	}
	public virtual void  Update()
	{
		if (ClickLayer.NowClickLayer == MyClickLayer)
		{
			Vector3 mousePos = Input.mousePosition;
			float nowTime = Time.time;
			Vector3 hitPoint = (Vector3) (new Vector3());
			Vector3 deltaPos = (Vector3) (new Vector3());
			float deltaTime = (float) (0);
			// A press that hits this object starts the judging phase and returns at once, so no
			// movement is applied that frame.
			if (Input.GetMouseButtonDown(0))
			{
				hitPoint = get_hit_point(mousePos);
				if (hitPoint != HitNotHitPoint)
				{
					JudgeSlipStart = true;
					SlipMouseUp = false;
					IsSliping = false;
					TotalSlipDis = 0;
					LastTimeWindows = Time.time;
					LastPositionWindows = Input.mousePosition;
					return;
				}
			}
			else
			{
				if (Input.GetMouseButtonUp(0))
				{
					SlipMouseUp = true;
					JudgeSlipStart = false;
				}
				else
				{
					// While judging, one frame's movement of at least SlipSpeed - 2 pixels on the
					// slip axis (6 with the default 8) starts the slide.
					if (JudgeSlipStart && !(IsSliping) && Input.GetMouseButton(0))
					{
						hitPoint = get_hit_point(mousePos);
						if (hitPoint != HitNotHitPoint)
						{
							deltaPos = mousePos - LastPositionWindows;
							deltaTime = nowTime - LastTimeWindows;
							LastPositionWindows = mousePos;
							LastTimeWindows = nowTime;
							if (SlipDir == "X")
							{
								if (Mathf.Abs(deltaPos.x) >= SlipSpeed - 2)
								{
									SlipStart = true;
									IsSliping = true;
								}
							}
							else
							{
								if (SlipDir == "Y")
								{
									if (Mathf.Abs(deltaPos.y) >= SlipSpeed - 2)
									{
										SlipStart = true;
										IsSliping = true;
									}
								}
							}
						}
					}
				}
			}
			if (SlipStart)
			{
				// LastPositionWindows was just updated on the detection frame, so the movement
				// that crossed the threshold is not added to scrollPosition.
				deltaPos = mousePos - LastPositionWindows;
				deltaTime = nowTime - LastTimeWindows;
				LastPositionWindows = mousePos;
				LastTimeWindows = nowTime;
				if (Input.GetMouseButton(0))
				{
					if (SlipDir == "X")
					{
						scrollPosition.x = scrollPosition.x + deltaPos.x;
					}
					else
					{
						if (SlipDir == "Y")
						{
							scrollPosition.y = scrollPosition.y + deltaPos.y;
						}
					}
					lastDeltaPos = ((Vector2) (deltaPos));
				}
				else
				{
					// Runs on the release frame, when GetMouseButton is already false. A last
					// held-frame delta above 20 pixels sets the fling velocity.
					if (Input.GetMouseButtonUp(0))
					{
						if (SlipDir == "X")
						{
							if (Mathf.Abs(lastDeltaPos.x) > ((float) (20)))
							{
								// Pixels per second at half strength. Example: 30 px with a 0.02 s
								// frame gives 30 * 0.5 / 0.02 = 750.
								scrollVelocity = lastDeltaPos.x * ((float) (0.5)) / deltaTime;
							}
						}
						else
						{
							if (SlipDir == "Y")
							{
								if (Mathf.Abs(lastDeltaPos.y) > ((float) (20)))
								{
									scrollVelocity = lastDeltaPos.y * ((float) (0.5)) / deltaTime;
								}
							}
						}
						timeTouchPhaseEnded = Time.time;
						SlipStart = false;
						SlipMouseUp = true;
					}
				}
				// Converting both accumulated screen positions and subtracting them gives the
				// world movement since the last frame, so the group follows the pointer in world
				// units.
				Vector3 worldDelta = my_camera.ScreenToWorldPoint((Vector3) (scrollPosition)) - my_camera.ScreenToWorldPoint((Vector3) (OldscrollPosition));
				groupObj.transform.localPosition = groupObj.transform.localPosition + worldDelta;
				if (SlipDir == "X")
				{
					TotalSlipDis += Mathf.Abs(worldDelta.x);
				}
				else
				{
					if (SlipDir == "Y")
					{
						TotalSlipDis += Mathf.Abs(worldDelta.y);
					}
				}
				OldscrollPosition.x = scrollPosition.x;
				OldscrollPosition.y = scrollPosition.y;
			}
			else
			{
				// After release, coasts while velocity is nonzero. A release without a fling
				// reaches edge_judge on its first frame.
				if (SlipMouseUp)
				{
					if (scrollVelocity != 0)
					{
						deltaTime = nowTime - LastTimeWindows;
						LastTimeWindows = nowTime;
						// Fraction of inertiaDuration elapsed since release. At 1 or more the
						// coast ends.
						float inertiaProgress = (Time.time - timeTouchPhaseEnded) / inertiaDuration;
						if (inertiaProgress >= 1)
						{
							scrollVelocity = 0;
						}
						else
						{
							// Velocity falls linearly to zero. Example: 750 px/s with 0.25 of 0.5
							// s elapsed gives 375 px/s.
							float currentVelocity = Mathf.Lerp(scrollVelocity, (float) (0), inertiaProgress);
							if (SlipDir == "X")
							{
								scrollPosition.x = scrollPosition.x + currentVelocity * deltaTime;
							}
							else
							{
								if (SlipDir == "Y")
								{
									scrollPosition.y = scrollPosition.y + currentVelocity * deltaTime;
								}
							}
						}
						Vector3 inertiaDelta = my_camera.ScreenToWorldPoint((Vector3) (scrollPosition)) - my_camera.ScreenToWorldPoint((Vector3) (OldscrollPosition));
						groupObj.transform.localPosition = groupObj.transform.localPosition + inertiaDelta;
						if (SlipDir == "X")
						{
							TotalSlipDis += Mathf.Abs(inertiaDelta.x);
						}
						else
						{
							if (SlipDir == "Y")
							{
								TotalSlipDis += Mathf.Abs(inertiaDelta.y);
							}
						}
						OldscrollPosition.x = scrollPosition.x;
						OldscrollPosition.y = scrollPosition.y;
					}
					// Once coasting stops, clamping happens here, and init clears SlipMouseUp so
					// this runs only once.
					if (scrollVelocity == 0)
					{
						edge_judge();
					}
				}
			}
		}
	}
}
