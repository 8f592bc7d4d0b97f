/*
 * Collapses and expands a parent menu's child menu. on_release plays ChildMenuHide or
 * ChildMenuShow on MenuParentObj, swaps the arrow and plus icons, and flips MenuShow once the
 * clip's length has passed. The notification handlers act only on the object named
 * Game_menu_up_ExcitingActivities or Game_menu_h_ExpandSystem. A shine counter lights ShineObj on
 * the first of these while its menu is collapsed.
 */
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;

[System.Serializable]
public class OnFatherIconButtonClicked : MonoBehaviour {
	
	private GameObject MenuParentObj;
	
	private bool MenuShow;
	private	bool IsCanClick;
	
	private	Renderer PlusIcon;
	private	Renderer ArrawIcon;
	
	private int ShineNum;
	private GameObject ShineObj;
	
	private bool WillShowAgain; // 当 Game_menu_h_ExpandSystem 持续收回的时候，再次打开的时候，此开关打开
	
	public OnFatherIconButtonClicked ()
	{
		// Menus start expanded, matching the arrow shown and the plus icon hidden.
		MenuShow = true;
		IsCanClick = true;
	}
	
	public virtual void Awake () {
		ShineObj = this.transform.Find("ShineObj").gameObject;
		ShineObj.renderer.enabled = false;
		// 获得菜单打开关闭之后的渲染情况
		this.PlusIcon = transform.Find("PlusIcon").GetComponentInChildren(typeof(MeshRenderer)) as MeshRenderer;
		this.ArrawIcon = transform.Find("ArrawIcon").GetComponentInChildren(typeof(MeshRenderer)) as MeshRenderer;
		// 用于通知管理后续一系列工作
		NotificationCenter.DefaultCenter().AddObserver(this,"exciting_activities_show_child");
		NotificationCenter.DefaultCenter().AddObserver(this,"expand_system_show_child");
		// 增加按钮闪烁
		NotificationCenter.DefaultCenter().AddObserver(this,"father_menu_button_flash");
		
		NotificationCenter.DefaultCenter().AddObserver(this,"menu_down_line2_hide");
		NotificationCenter.DefaultCenter().AddObserver(this,"menu_down_line2_show");
	}
	
	
	//***
	//Plus 图标改变
	public virtual IEnumerator on_release() {
		// MenuShow and IsCanClick change only after the wait, so while a clip plays the handlers
		// still see the previous state.
		IsCanClick = false;
		if(MenuShow){
			MenuParentObj.animation.Play("ChildMenuHide");
			this.ArrawIcon.renderer.enabled = false;
			yield return new WaitForSeconds(this.MenuParentObj.animation.GetClip("ChildMenuHide").length);
			MenuShow = false;
			IsCanClick = true;
			this.PlusIcon.renderer.enabled = true;
			// Collapsing with pending shine requests lights the button; expanding always turns it
			// off.
			if(ShineNum>0) menu_shine(true);
		}else{
			MenuParentObj.animation.Play("ChildMenuShow");
			this.PlusIcon.renderer.enabled = false;
			yield return new WaitForSeconds(this.MenuParentObj.animation.GetClip("ChildMenuShow").length);
			MenuShow = true;
			IsCanClick = true;
			this.ArrawIcon.renderer.enabled = true;
			menu_shine(false);
		}
	}
	
	public virtual void set_menu_parent_obj(GameObject menuParentObj){//更改父菜单状态
		MenuParentObj = menuParentObj;
		// Resets to expanded whenever a new parent object is handed over.
		MenuShow = true;
	}
	
	/////////////////////////////////////*******
	//// 限时活动 显示子菜单
	public virtual void exciting_activities_show_child(){
		if(this.transform.name == "Game_menu_up_ExcitingActivities" && MenuShow == false){
			base.StartCoroutine(on_release());
		}
	}
	////*****
	/// 显示 扩展系统
	public virtual void expand_system_show_child(){
		if(this.transform.name == "Game_menu_h_ExpandSystem" && MenuShow == false){
			base.StartCoroutine(on_release());
		}
	}
	/////////////////////////////////////*******
	
	
	/////////////////////////////////////*******
	//按钮 闪动
	public virtual void father_menu_button_flash(Notification e) {
		OnFatherIconButtonClicked now_this = this;
		if(this.transform.name == "Game_menu_up_ExcitingActivities"){  //按钮还是只有限时活动需要闪动
			// ShineNum counts active requests: true, true, false leaves 1, so the button still
			// shines while collapsed; a count that drops to 0 or below is set back to 0.
			if(RuntimeServices.UnboxBoolean(e.data)){   // 状态（工作还是停止）
				ShineNum = ShineNum + 1;
			}else{
		    	ShineNum = ShineNum - 1;
			}
			
			// While the menu is expanded a positive count changes nothing here; on_release lights
			// it on the next collapse.
			if(ShineNum > 0 && MenuShow == false){  //菜单如果被收回
				now_this.menu_shine(true);
		    }else if(ShineNum <= 0){
				ShineNum = 0;
				now_this.menu_shine(false);
			}
		}
	}
	
	private void  menu_shine(bool _shine){
		if(this.transform.name == "Game_menu_up_ExcitingActivities"){  //按钮还是只有限时活动需要闪动
			ShineObj.renderer.enabled = _shine;
		}
	}
	/////////////////////////////////////*******
	
	
	
	/////////////////////////////////////*******
	//// 娱乐菜单中的子菜单显示 消失
	public virtual void menu_down_line2_hide(){
		// Collapses only an open ExpandSystem menu and records that it did, so
		// menu_down_line2_show reopens only what this closed; a menu the user already closed stays
		// closed.
		if(this.transform.name == "Game_menu_h_ExpandSystem"){
			if(MenuShow == true){
				WillShowAgain = true;
				base.StartCoroutine(on_release());
			}
		}
	}
	
	public virtual void menu_down_line2_show(){
		if(this.transform.name == "Game_menu_h_ExpandSystem"){
			if(WillShowAgain == true && MenuShow == false){ 	////这样判断是为了兼容，排序按钮调用，但是又不需要重新刷新菜单
				WillShowAgain = false; //重新开启再次显示判断
				base.StartCoroutine(on_release());
			}
		}
	}
	/////////////////////////////////////*******
	
	public virtual void Main(){}
}
