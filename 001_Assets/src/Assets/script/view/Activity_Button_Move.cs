/*
 * Tracks press, hold and release on a draggable button that sits on a sliding background. A press
 * records the start time and position. Update marks the button as dragging once the press has
 * lasted DragClickJudgeTime and the background Slip is not sliding. With JudgeBackDrag set, it
 * also takes drag permission away from the background GuiButton. Release and release-outside give
 * that permission back and reset the press state through button_release_opt. set_drag_back must
 * run before any press or release, because those paths use the background components it caches.
 */
using UnityEngine;
public class Activity_Button_Move : MonoBehaviour{
	public bool    BtnEnable       = true    ;
	public bool    BtnCanDrag      = true   ;
	public bool    BtnAllive       = true   ;
	public bool    JudgeBackDrag   = true    ;
	public bool    PicOnDrag       = false    ;
	private The_2D_Tile_Sprite_MeshUV BattleHero_muv;
	private GameObject     DragBack    ;
	private GuiButton      DragBackBtnState;
	private Slip           DragBackDragState;
	public Transform HeadMag_select_T;
	public GameObject CenterPoint;

	public float DragClickJudgeTime  =  0.4f     ;
	private float DragStartTime;
	private float DragEndTime;
	private Vector3 DragStartPos;
	private Vector3 DragEndPos;
	private The_2D_Tile_Sprite_MeshUV DragObjectUV;
	public GameObject HeadBmp;
	private The_2D_Tile_Sprite_MeshUV HeadBmpUV;
	private object Camera;
	private bool ButtonIsPress;
	private bool ButtonHasDrag ;
	private bool ButtonDrag;
	private Vector3 DragOverPos = new Vector3(0,0,0);
	private GuiButton BtnStateInfo;



	public virtual void Awake(){
		BtnEnable     = true;
		BtnAllive     = true;
		PicOnDrag     = false;
		BtnStateInfo  	= (GuiButton)transform.GetComponent("GuiButton");
	}
	/// <summary>
	/// Caches the background's Slip and GuiButton. Release, Update and set_back_can_drag use them
	/// directly.
	/// </summary>
	public virtual void set_drag_back( GameObject drag_back ){

		DragBack = drag_back;
		DragBackDragState = (Slip)DragBack.GetComponent("Slip");
		DragBackBtnState = (GuiButton)DragBack.GetComponent("GuiButton");
	}
	/// <summary>
	/// Also pushes the flag straight into the background GuiButton, so the background's drag
	/// permission changes at once.
	/// </summary>
	public virtual void set_back_can_drag( bool back_can_drag ){
		JudgeBackDrag = back_can_drag;
		DragBackBtnState.IsCanDrag = back_can_drag;
	}
	public virtual void on_press(){
		if(BtnEnable==false || BtnAllive==false)
			return;
		DragStartPos   = Input.mousePosition;
		DragStartTime = Time.time;
		ButtonIsPress = true;
		// When the background does not judge the drag, the button gets drag permission at the
		// moment of the press instead of after the hold time.
		if(JudgeBackDrag==false)
			button_can_drag();

	}
	public virtual void button_can_drag(){
		if(BtnCanDrag==true)
			BtnStateInfo.IsCanDrag = true;
	}
	public virtual void on_release(){
		if(BtnAllive==false)
			return;
		if(JudgeBackDrag==true)
			DragBackBtnState.IsCanDrag = true;
		if(ButtonIsPress==true){
			if(JudgeBackDrag==false && ButtonHasDrag==false){
				if(DragBackDragState.IsSliping==false){
				}

			}
			else if(JudgeBackDrag==true && Time.time - DragStartTime < DragClickJudgeTime){
				if(DragBackDragState.IsSliping==false){
				}

			}
			else if(ButtonHasDrag==true){
			}


		}
		button_release_opt();
	}
	public virtual void on_release_outside(){
		if(BtnAllive==false)
			return;
		if(JudgeBackDrag==true)
			DragBackBtnState.IsCanDrag = true;
		if(ButtonIsPress==true&&ButtonHasDrag==true){
		}
		button_release_opt();
	}
	/// <summary>
	/// Shared reset for both release paths. BtnStateInfo loses drag permission only when BtnCanDrag
	/// allowed it to be granted.
	/// </summary>
	public virtual void button_release_opt(){
		ButtonDrag = false;
		if(BtnCanDrag==true)
			BtnStateInfo.IsCanDrag = false;
		ButtonHasDrag = false;
		if(JudgeBackDrag==true && ButtonIsPress == true){

		}
		ButtonIsPress = false;
		PicOnDrag = false;
	}
	/// <summary>
	/// Packs DragOverPos under the key EndPos in a new dynamic object.
	/// </summary>
	public virtual haxe.lang.DynamicObject set_on_drag_result(){
		haxe.lang.DynamicObject result            = new haxe.lang.DynamicObject   (    );
		Reflect.setField(result, "EndPos"              , DragOverPos  );
		return result;
	}
	public virtual void Update(){

		if(BtnEnable == false||BtnAllive==false)
			return;
		if(ButtonDrag == false && ButtonIsPress == true)
			button_can_drag();
		if(ButtonIsPress == true && ButtonDrag == false){
			if(JudgeBackDrag == true){
				// Example: pressed at 5.0 s, the difference reaches 0.4 at 5.4 s. If the
				// background is still and BtnCanDrag is set, the background then loses drag
				// permission, so only the button moves.
				if(Time.time - DragStartTime >= DragClickJudgeTime && DragBackDragState.IsSliping == false && BtnCanDrag == true){
					DragBackBtnState.IsCanDrag = false;
					ButtonDrag = true;
				}
			}
			else{
				if(Time.time - DragStartTime >= DragClickJudgeTime && DragBackDragState.IsSliping == false)
					ButtonDrag = true;
			}
		}
		// PicOnDrag is raised only while the GuiButton reports it can be dragged. ButtonHasDrag
		// stays true until button_release_opt clears it.
		if(ButtonDrag == true && BtnStateInfo.is_can_drag()==true){
			if(ButtonHasDrag==false) ButtonHasDrag = true;
			PicOnDrag = true;
		}

	}
	public virtual void Main(){}
}
