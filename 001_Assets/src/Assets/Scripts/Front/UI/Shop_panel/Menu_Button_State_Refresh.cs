/*
 * Drives a menu button's state badge and timer bar. Start caches the child parts by path and posts
 * left_info_box_menu_button_register with this object. menu_button_time_state_refresh then passes
 * IconType to icon_show_hide and the coerced Time string to time_refresh.
 */
using UnityEngine;
using haxe.lang;
using Boo.Lang;
using Boo.Lang.Runtime;




[System.Serializable]
public class Menu_Button_State_Refresh : MonoBehaviour {
	private Transform StateIcon;
	private Transform StateIconText;
	private Transform StateIconShine;
	private Transform TimeBar;
	private Transform TimeBarText;
	private TextMesh TimeBarTextMesh;
	
	public Menu_Button_State_Refresh () {}

		
	public virtual void Start(){
		StateIcon = this.transform.Find("State_Icon");
		StateIconShine = this.transform.Find("State_Icon_Shine");
		TimeBar = this.transform.Find("Time_Bar");
		TimeBarText = this.transform.Find("Time_Bar/Text");
		TimeBarTextMesh = (TimeBarText.GetComponent(typeof(TextMesh))) as TextMesh;
		StateIconText = this.transform.Find("State_Icon/Text"); // icon的文本
		
		// Posted only after the children are cached, so the receiver can call the refresh methods
		// straight away.
		NotificationCenter.DefaultCenter().PostNotification(this,"left_info_box_menu_button_register",this.transform.gameObject);
	}
	
	//***
	// 更新显示状态
	// 信息解析
	// 从通知引来的
	public virtual void menu_button_time_state_refresh(DynamicObject data){
		icon_show_hide(RuntimeServices.UnboxInt32(Reflect.field(data,"IconType")));
		
		object x = Reflect.field(data,"Time");
		if ((!(x is string))) { x = RuntimeServices.Coerce(x, typeof(string)); }
		
		this.time_refresh((string)x);
	}
	
	////*****
	////图标
	////分析
	public virtual void icon_show_hide(int _state){
		// 0 hides icon, text and shine; 1 to 4 pick a sprite cell and show icon and shine, and
		// only 4 also shows the text. Cases 1 to 3 leave the text as it was, and any other value
		// changes nothing.
		switch(_state){
			case 0:
				StateIcon.renderer.enabled = false;
				StateIconText.renderer.enabled = false;
				StateIconShine.active = false;
				break;
			case 1:
				The_2D_Tile_Sprite_MeshUV.set_mesh_uv_by_xy(StateIcon.gameObject,989,34);
				StateIcon.renderer.enabled = true;
				StateIconShine.active = true;
				break;
			case 2:
				The_2D_Tile_Sprite_MeshUV.set_mesh_uv_by_xy(StateIcon.gameObject,989,64);
				StateIcon.renderer.enabled = true;
				StateIconShine.active = true;
				break;
			case 3:
				The_2D_Tile_Sprite_MeshUV.set_mesh_uv_by_xy(StateIcon.gameObject,989,5);
				StateIcon.renderer.enabled = true;
				StateIconShine.active = true;
				break;
			case 4:
				The_2D_Tile_Sprite_MeshUV.set_mesh_uv_by_xy(StateIcon.gameObject,989,98);
				StateIcon.renderer.enabled = true;
				StateIconText.renderer.enabled = true;
				StateIconShine.active = true;
				break;
			default:
				break;
		}
	}
	
	
	////*****
	////数字
	////显示 纯数字显示
	// 分析数据
	public virtual void time_refresh(string _time){
		// Empty hides the bar and text but keeps the old text in the mesh; a null string throws on
		// Equals.
		if(_time.Equals(string.Empty)){
			TimeBar.renderer.enabled = false;
			TimeBarText.renderer.enabled = false;
		}else{
			TimeBarTextMesh.text = _time;
			TimeBar.renderer.enabled = true;
			TimeBarText.renderer.enabled = true;
		}
	}
	
	public virtual void Main(){}
}
