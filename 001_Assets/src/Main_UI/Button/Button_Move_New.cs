/*
 * Implements a UI button that tells a click from a hold-and-drag. A press records its start time,
 * and Update turns the press into a drag once DragClickJudgeTime has passed; when JudgeBackDrag is
 * on, this happens only if the background's Page_Drag_New has not started dragging. While the
 * button drags, DragObjectCenterPos follows CenterPoint and shows a copy of HeadBmp's sprite. On
 * release, the button either sends on_button_click or sends on_button_drag_over with the end
 * position, then resets all state. When JudgeBackDrag is true, set_drag_back must run before any
 * press or release, because those paths use the background's components.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using haxe.lang;

[Serializable]
public class Button_Move_New : MonoBehaviour
{
/// <summary>
/// BtnEnable gates on_press and Update only. BtnAllive also gates both release handlers.
/// </summary>
public bool BtnEnable=true;
public bool BtnCanDrag=true;
public bool BtnAllive=true;
public bool JudgeBackDrag=true;
private GameObject DragBack;
private GuiButton DragBackBtnState;
private Page_Drag_New DragBackDragState;
public GameObject DragObjectCenterPos;
public GameObject DragObject;
public string DragObjectCenterPosName=string.Empty;

//判断点击所用的时间
public GameObject CenterPoint;
public float DragClickJudgeTime=0.4f;
private float DragStartTime;
private float DragEndTime;

//使用到的组件
private Vector3 DragStartPos,DragEndPos;
private The_2D_Tile_Sprite_MeshUV DragObjectUV;
public GameObject HeadBmp;
private The_2D_Tile_Sprite_MeshUV HeadBmpUV;
private object Camera;

private bool ButtonIsPress;
private bool ButtonHasDrag;
private bool ButtonDrag;
private Vector3 DragOverPos=Vector3.zero;
private Vector3 BtnOrginPosition;

//获取按钮状态的信息
private GuiButton BtnStateInfo;


/// <summary>
/// Both flags are forced to true here, which overrides any inspector value. The cached GuiButton is
/// where drag permission is switched on and off.
/// </summary>
public virtual void Awake(){
  BtnEnable=true;
  BtnAllive=true;
  BtnStateInfo=(GuiButton)gameObject.GetComponent("GuiButton");
}

/// <summary>
/// The resting local position is stored so that every release can restore it. When dragging is
/// allowed, missing references are filled in: CenterPoint from the child "Center_Point",
/// DragObjectCenterPos by a global name lookup, and DragObject from that object's "Show_Bmp" child.
/// HeadBmp is never looked up, so it must be assigned.
/// </summary>
public virtual void Start(){
  BtnOrginPosition=transform.localPosition;
  if(BtnCanDrag){
  	//新添加拖拽背景时，这地方需要修改
  	if(CenterPoint==null)
  	CenterPoint=transform.FindChild("Center_Point").gameObject;
  	
  	if(DragObjectCenterPos==null)
  	DragObjectCenterPos=GameObject.Find(DragObjectCenterPosName);
  
    if(DragObject==null)
    DragObject=DragObjectCenterPos.transform.Find("Show_Bmp").gameObject;
  
    HeadBmpUV=(The_2D_Tile_Sprite_MeshUV)HeadBmp.GetComponent("The_2D_Tile_Sprite_MeshUV");
    DragObjectUV=(The_2D_Tile_Sprite_MeshUV)DragObject.GetComponent("The_2D_Tile_Sprite_MeshUV");
  }
}

public virtual void set_drag_back(GameObject drag_back)
{
  DragBack = drag_back;
  DragBackDragState = (Page_Drag_New) DragBack.GetComponent("Page_Drag_New");
  DragBackBtnState = (GuiButton) DragBack.GetComponent("GuiButton");
}

/// <summary>
/// This writes the background's GuiButton directly, so set_drag_back must have run first.
/// </summary>
public virtual void set_back_can_drag(bool back_can_drag)
{
  JudgeBackDrag = back_can_drag;
  DragBackBtnState.IsCanDrag = back_can_drag;
}

/// <summary>
/// Without background arbitration, drag permission is granted at once. With it, permission is
/// granted from Update.
/// </summary>
public virtual void on_press(){
  if(!BtnEnable || !BtnAllive) return;
  
  //记录点击按钮的开始时间
  DragStartPos=Input.mousePosition;
  DragStartTime=Time.time;
  
  ButtonIsPress=true;
  
  if(!JudgeBackDrag) button_can_drag();
}

/// <summary>
/// This only grants permission. The drag itself begins in Update once ButtonDrag is set and
/// is_can_drag() agrees.
/// </summary>
public virtual void button_can_drag(){
  if(BtnCanDrag)
  	BtnStateInfo.IsCanDrag=true;
}

public virtual void on_release(){
  if(!BtnAllive)
  return;
  
  //如果判断背景可以拖拽则鼠标松开时背景的拖拽也可以恢复
  if(JudgeBackDrag)
  DragBackBtnState.IsCanDrag=true;
  
  //鼠标松开的时候判断是点击还是拖拽，拖拽之后能力回到原位
  if(ButtonIsPress){
  	// Without background arbitration, any release before a drag began is a click, however long the
  	// press lasted.
  	if(!JudgeBackDrag && !ButtonHasDrag)
  	SendMessage("on_button_click",null,SendMessageOptions.DontRequireReceiver);
  	else if(JudgeBackDrag && Time.time-DragStartTime<DragClickJudgeTime)
  	{
  		// With arbitration, a release within 0.4s counts as a click only if the background did not
  		// drag. For example, a release after 0.25s with BackHasDrag false is a click.
  		if(!DragBackDragState.BackHasDrag)
  		SendMessage("on_button_click",null,SendMessageOptions.DontRequireReceiver);
  	}//判断功能如果按钮可以拖拽则判断是背景在拖但是按钮没有拖拽则判定为点击
  	else if(ButtonHasDrag){
  	  //新老规则的判断重置DragObject的位置即可
  	  DragOverPos=DragObjectCenterPos.transform.position;
  	  // DragOverPos is captured before this reset, so the reported EndPos is where the drag ended
  	  // and not the restored position.
  	  set_drag_camera_state(BtnOrginPosition,false);
	  SendMessage("on_button_drag_over",set_on_drag_result(),SendMessageOptions.DontRequireReceiver);
  	}
  	
  }
  //清空状态
  button_release_opt();
}

/// <summary>
/// A release outside the button never produces a click. It only finishes a drag that was already
/// under way.
/// </summary>
public virtual void on_release_outside(){
   if(!BtnAllive)
   return;
  
  //如果判断背景可以拖拽则鼠标松开时背景的拖拽也可以恢复
  if(JudgeBackDrag)
  DragBackBtnState.IsCanDrag=true;

  //鼠标在按钮范围之外松开时的拖拽判断
  if(ButtonIsPress && ButtonHasDrag){
  	  DragOverPos=DragObjectCenterPos.transform.position;

  	  set_drag_camera_state(BtnOrginPosition,false);
	  SendMessage("on_button_drag_over",set_on_drag_result(),SendMessageOptions.DontRequireReceiver);

  	}
	button_release_opt();
}

public virtual void button_release_opt(){
  transform.localPosition=BtnOrginPosition;//转换完之后将btn归位至初始化位置
  //重置状态
  ButtonDrag=false;
  if(BtnCanDrag)
  BtnStateInfo.IsCanDrag=false;
  ButtonHasDrag=false;
  // The background flag is cleared only if this button was pressed, so a background drag started
  // elsewhere is left alone.
  if(JudgeBackDrag && ButtonIsPress)
  DragBackDragState.BackHasDrag=false;
  ButtonIsPress=false;
}

/// <summary>
/// Receivers of on_button_drag_over read the end position from the "EndPos" field.
/// </summary>
public virtual DynamicObject set_on_drag_result(){
  DynamicObject temDynObj=new DynamicObject();
  Reflect.setField(temDynObj,"EndPos",DragOverPos);
  return temDynObj;
}

/// <summary>
/// Trace: DragClickJudgeTime is 0.4 and the press is at 10.0s. At 10.4s, if the background has not
/// dragged, ButtonDrag becomes true, and the block below starts moving the drag image.
/// </summary>
public virtual void Update(){
  if(!BtnEnable || !BtnAllive) return;
  
  //按下且尚未进入拖拽时允许按钮拖拽
  if(!ButtonDrag && ButtonIsPress)
  button_can_drag();
  
  //记录往下按的时间
  if(ButtonIsPress && !ButtonDrag){
    //当开启背景拖拽判断时的状态判定
    if(JudgeBackDrag){
      if(Time.time-DragStartTime>=DragClickJudgeTime && !DragBackDragState.BackHasDrag && BtnCanDrag)
      {
          // The background drag is cancelled and locked before the button takes over, so the two
          // never drag together.
          DragBackDragState.BackHasDrag=false;//每次开始能力的拖拽预先将背景的拖拽状态取消
          DragBackDragState.on_release();//进入拖拽的时候背景的拖拽强制归位
          DragBackBtnState.IsCanDrag=false;//背景的拖拽状态直接在代码里重置成false
          ButtonDrag=true;
      }
    }//如果背景本身没有开启拖拽判定则按钮时长大于判断时长的时候直接开启能力的拖拽
    else if(Time.time-DragStartTime>=DragClickJudgeTime)
    	ButtonDrag=true;
  }
  
  //判断背景如果无误则开始拖拽的相关操作
  if(ButtonDrag && BtnStateInfo.is_can_drag()){
      // On the first drag frame, the copied image appears at CenterPoint. On later frames, the
      // anchor just follows CenterPoint.
      if(!ButtonHasDrag){//第一帧与拖拽开启相关的信息
        ButtonHasDrag=true;//开启拖拽
      
      set_drag_camera_state(CenterPoint.transform.position,true);
      }//每一帧与拖拽开启相关的位置操作
       else{
        //拖拽进行时能力块的位置继承自CenterPoint
        DragObjectCenterPos.transform.position=CenterPoint.transform.position;
       }
  }
}

/// <summary>
/// The image is copied only when showing it. When hiding, the renderer is disabled and the anchor
/// moved.
/// </summary>
public virtual void set_drag_camera_state(Vector3 _position,bool _enable){
  DragObjectCenterPos.transform.position=_position;
  //生成拖拽的那张图之前将原图的uv值赋值给拖拽那张图。
  if(_enable)
  bmp_transport();
  DragObject.GetComponent<Renderer>().enabled=_enable;
}

public virtual void bmp_transport(){
  //拖拽时生成一副图片到手上
  if(DragObject.transform.GetComponent<Renderer>().material!=HeadBmp.transform.GetComponent<Renderer>().material)
  DragObject.transform.GetComponent<Renderer>().material=(HeadBmp.transform.GetComponent<Renderer>().material);
  
  // The whole sprite rectangle is copied before set_mesh_uv, so the rebuilt UVs match the head
  // image.
  DragObjectUV.SpriteX=HeadBmpUV.SpriteX;
  DragObjectUV.SpriteY=HeadBmpUV.SpriteY;
  DragObjectUV.SpriteWidth=HeadBmpUV.SpriteWidth;
  DragObjectUV.SpriteHeight=HeadBmpUV.SpriteHeight;
  
  DragObjectUV.set_mesh_uv();
}
}
