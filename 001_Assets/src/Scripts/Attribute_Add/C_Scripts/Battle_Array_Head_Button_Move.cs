/*
 * Makes one hero head button act as both a click target and a drag source above a backdrop that
 * can slide. A press records the time and mouse position, and Update turns a long enough press
 * into a drag unless the backdrop is sliding, then shows a copy of the head sprite that follows
 * the button's Center_Point. Release either reports a click, through SendMessage plus a
 * "battle_hero_head_map_clicked" broadcast, or reports the drop point as "on_button_drag_over",
 * and then resets every press flag. set_drag_back must be called before the first press.
 */
using System;
using UnityEngine;
using Boo.Lang;
using haxe.lang;

[Serializable]
public class Battle_Array_Head_Button_Move : MonoBehaviour
{
	public bool BtnEnable;
	public bool BtnCanDrag;
	public bool BtnAllive;
	public bool JudgeBackDrag;
	public bool PicOnDrag;
	The_2D_Tile_Sprite_MeshUV BattleHero_muv;
	Battle_Array_Hero_Info BattleHero_EachHeroInfo;
	GameObject DragBack;
	Transform OtherDragBack;
	GuiButton DragBackBtnState;
	Slip DragBackDragState;
	Slip OtherDragBackDragState;
	
	public Transform HeadMag_select_T;
	public GameObject DragObjectCenterPos;
	public GameObject DragObject;
	public string DragObjectCenterPosName;
	public GameObject CenterPoint;
	
	/// <summary>
	/// Hold time in seconds that separates a click from a drag when JudgeBackDrag is true: with
	/// 0.4, a release after 0.3 s is a click, and a hold of 0.4 s or more becomes a drag.
	/// </summary>
	public float DragClickJudgeTime;
	float DragStartTime;
	float DragEndTime;
	Vector3 DragStartPos;
	Vector3 DragEndPos;
	
	The_2D_Tile_Sprite_MeshUV DragObjectUV;
	
	public GameObject HeadBmp;
	The_2D_Tile_Sprite_MeshUV HeadBmpUV;
	
	object Camera;
	bool ButtonIsPress;
	bool ButtonHasDrag;
	bool ButtonDrag;
	Vector3 DragOverPos;
	
	/// <summary>
	/// Captured in Start; each release snaps the button back to this position.
	/// </summary>
	Vector3 BtnOrginPosition = new Vector3(0,0,0);
	GuiButton BtnStateInfo;
	public Battle_Array_Head_Button_Move ()
	{
		BtnEnable = true;
		
		BtnCanDrag = true;
		
		BtnAllive = true;
		
		JudgeBackDrag = true;
		
		DragObjectCenterPosName = string.Empty;
		
		DragClickJudgeTime = 0.4f;
		
		DragOverPos = Vector3.zero;
	}
	
	public virtual void Awake ()
	{
		
		BtnEnable = true;
		
		BtnAllive = true;
		
		PicOnDrag = false;
		
		
		// HeadMag_select_T must already be assigned, since its sprite component is fetched here.
		BtnStateInfo = (GuiButton)transform.GetComponent("GuiButton");
		
		BattleHero_EachHeroInfo = (Battle_Array_Hero_Info)transform.GetComponent("Battle_Array_Hero_Info");
		
		BattleHero_muv = (The_2D_Tile_Sprite_MeshUV)(HeadMag_select_T.GetComponent("The_2D_Tile_Sprite_MeshUV"));
		
		NotificationCenter.DefaultCenter().AddObserver(this, "battle_hero_head_map_clicked");
		
	}
	
	public virtual void Start ()
	{
		
		BtnOrginPosition = transform.localPosition;
		
		if(BtnCanDrag)
		{
			if(CenterPoint == null)
				CenterPoint = transform.FindChild("Center_Point").gameObject;

			if(DragObjectCenterPos == null)
				DragObjectCenterPos = GameObject.Find(DragObjectCenterPosName);

			if(DragObject == null)
				DragObject = DragObjectCenterPos.transform.Find("Show_Bmp").gameObject;
		
	 		HeadBmpUV = (The_2D_Tile_Sprite_MeshUV)(HeadBmp.GetComponent("The_2D_Tile_Sprite_MeshUV"));
			
			DragObjectUV = (The_2D_Tile_Sprite_MeshUV)(DragObject.GetComponent("The_2D_Tile_Sprite_MeshUV"));
			
		}
	}
	
	
	void battle_hero_head_map_clicked (Notification e)
	{
		// Every subscribed head button runs this for each click: a button whose HeroId and
		// HeroCurrenType equal the posted HeroId and Type shows sprite X 198, the rest show X 1,
		// and set_mesh_uv applies the change.
		string HeroId = (string)Reflect.field(e.data, "HeroId");
		string Type = (string)Reflect.field(e.data, "Type");
		
		if(BattleHero_EachHeroInfo.HeroId.Equals(HeroId) && BattleHero_EachHeroInfo.HeroCurrenType.Equals(Type))
		{
			BattleHero_muv.SpriteX = 198;
			
			BattleHero_muv.SpriteY = 43;
		}
		else
		{
			BattleHero_muv.SpriteX = 1;
			
			BattleHero_muv.SpriteY = 43;
		}
		
		BattleHero_muv.set_mesh_uv();
	}
	
	public virtual void set_drag_back (GameObject drag_back, Transform Other_drag_back)
	{
		DragBack = drag_back;
		
		OtherDragBack = Other_drag_back;
		
		DragBackDragState = (Slip)DragBack.GetComponent("Slip");
		
		OtherDragBackDragState = (Slip)OtherDragBack.GetComponent("Slip");
		
		DragBackBtnState = (GuiButton)(DragBack.GetComponent("GuiButton"));
	}
	
	public virtual void set_back_can_drag (bool back_can_drag)
	{
		
		JudgeBackDrag = back_can_drag;
		
		DragBackBtnState.IsCanDrag = back_can_drag;
	}
	
	public virtual void on_press ()
	{
		
		if(!BtnEnable || !BtnAllive)
			return;
		
		DragStartPos = Input.mousePosition;
		
		DragStartTime = Time.time;
		
		ButtonIsPress = true;
		
		if(!JudgeBackDrag)
			button_can_drag();
	}
	
	
	public virtual void button_can_drag ()
	{
		
		if(BtnCanDrag)
		{
			BtnStateInfo.IsCanDrag = true;
		}
	}
	
	public virtual void on_release ()
	{
		if(!BtnAllive)
			return;
		
		if(JudgeBackDrag)
			DragBackBtnState.IsCanDrag = true;
		
		DynamicObject e = new DynamicObject();
		
		
		Reflect.setField(e,"HeroId",BattleHero_EachHeroInfo.HeroId);
		
		Reflect.setField(e,"Type",BattleHero_EachHeroInfo.HeroType);
		
		
		// Example with JudgeBackDrag true: a release 0.25 s after the press is a click unless the
		// backdrop is sliding, and a release after 0.6 s with the drag image shown is a drop. With
		// JudgeBackDrag false, any release before the image appeared is a click. Nothing fires for
		// a press that on_press refused.
		if(ButtonIsPress)
			if(!JudgeBackDrag && !ButtonHasDrag) 
			{
				if(!DragBackDragState.IsSliping)
				{
					SendMessage("on_button_click", (object)null, SendMessageOptions.DontRequireReceiver);
		
					NotificationCenter.DefaultCenter().PostNotification(this, "battle_hero_head_map_clicked",e);	
				}
			}
			else 
			{
				if(JudgeBackDrag && !(Time.time - DragStartTime >= DragClickJudgeTime)) 
				{
					 
						if(!DragBackDragState.IsSliping)
						{
							SendMessage("on_button_click", (object)null, SendMessageOptions.DontRequireReceiver);
				
							NotificationCenter.DefaultCenter().PostNotification(this, "battle_hero_head_map_clicked",e);	
						}
				}
				else 
					if(ButtonHasDrag)
				{
					
					// The drop point must be read before set_drag_camera_state moves
					// DragObjectCenterPos back and hides the image.
					DragOverPos = DragObjectCenterPos.transform.position;
		
					set_drag_camera_state(BtnOrginPosition, false);
					
				
					SendMessage("on_button_drag_over", set_on_drag_result(), SendMessageOptions.DontRequireReceiver);
					
				}
			}
		
		button_release_opt();
	}
	
	public virtual void on_release_outside ()
	{
		
		if(!BtnAllive)
			return;
		
		if(JudgeBackDrag)
			DragBackBtnState.IsCanDrag = true;
		
		// Releasing outside never counts as a click; only a drag that showed its image reports a
		// drop.
		if(ButtonIsPress && ButtonHasDrag)
		{
			
			DragOverPos = DragObjectCenterPos.transform.position;
			
			set_drag_camera_state(BtnOrginPosition, false);
			
			SendMessage("on_button_drag_over", set_on_drag_result(), SendMessageOptions.DontRequireReceiver);
			
		}
		
		button_release_opt();
	}
	
	public virtual void button_release_opt ()
	{
		
		transform.localPosition = BtnOrginPosition;
		
		ButtonDrag = false;
		
		if(BtnCanDrag)
			BtnStateInfo.IsCanDrag = false;
		
		ButtonHasDrag = false;
		
		ButtonIsPress = false;
		
		PicOnDrag = false;
		
		DragBackDragState.set_slip_back_state(true);
		
		OtherDragBackDragState.set_slip_back_state(true);
		
	}
	
	public virtual DynamicObject set_on_drag_result ()
	{
		
		DynamicObject msg_info = new DynamicObject();
		
		Reflect.setField(msg_info,"EndPos",DragOverPos);
		
		return msg_info;
	}
	
	public virtual void Update ()
	{
		
		if(!BtnEnable || !BtnAllive)
			return;
		
		if(!ButtonDrag && ButtonIsPress)
			button_can_drag();
		
		// In the JudgeBackDrag case, the backdrop loses its dragging and BtnCanDrag must hold.
		// Either way, the drag starts only once the hold reaches DragClickJudgeTime and the
		// backdrop is not sliding, and this is retried every frame.
		if(ButtonIsPress && !ButtonDrag)
			if(JudgeBackDrag)
		{
			if(!(Time.time - DragStartTime < DragClickJudgeTime)) 
			{
				if(!DragBackDragState.IsSliping && BtnCanDrag)
				{
					
					DragBackBtnState.IsCanDrag = false;
					
					ButtonDrag = true;
				}
			}
		}
		else 
			if(!(Time.time - DragStartTime < DragClickJudgeTime))
		{
			if(!DragBackDragState.IsSliping)
				ButtonDrag = true;
		}
		
		// The first qualifying frame shows the image at Center_Point with the head sprite copied;
		// later frames move it along with Center_Point. Both backdrops are kept from slipping back
		// while dragging.
		if(ButtonDrag && BtnStateInfo.is_can_drag())
		{
			if(!ButtonHasDrag)
			{
				ButtonHasDrag = true;
				
				set_drag_camera_state(CenterPoint.transform.position, true);
			}
			else 
				DragObjectCenterPos.transform.position = CenterPoint.transform.position;
			
			
			PicOnDrag = true;
			
			DragBackDragState.set_slip_back_state(false);
			
			OtherDragBackDragState.set_slip_back_state(false);
		}
		
	}
	
	public virtual void set_drag_camera_state (Vector3 _position, bool _enable)
	{
		DragObjectCenterPos.transform.position = _position;
		
		if(_enable)
			bmp_transport();
		
		DragObject.renderer.enabled = _enable;
	}
	
	public virtual void bmp_transport ()
	{
		
		// The material is reassigned only when it differs; the copied sprite rectangle takes
		// effect once set_mesh_uv rebuilds the UVs.
		if(DragObject.transform.renderer.material != HeadBmp.transform.renderer.material)
			DragObject.transform.renderer.material = HeadBmp.transform.renderer.material;
		
		DragObjectUV.SpriteX = HeadBmpUV.SpriteX;
		
		DragObjectUV.SpriteY = HeadBmpUV.SpriteY;
		
		DragObjectUV.SpriteWidth = HeadBmpUV.SpriteWidth;
		
		DragObjectUV.SpriteHeight = HeadBmpUV.SpriteHeight;
		
		DragObjectUV.set_mesh_uv();
	}

	public virtual void Main ()
	{
	}
}
