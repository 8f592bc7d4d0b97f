/*
 * Builds a parent menu button. on_father_icon_init clones the plus icon and, by direction, one of
 * two arrow prefabs as named children, initialises them by message, then adds
 * OnFatherIconButtonClicked and hands it AnimationObj.
 */
using UnityEngine;

[System.Serializable]
public class MenuFatherIcon : MonoBehaviour {
	public Transform PlusIcon = null;
	public Transform ArrawIcon = null;
	public Transform ArrawIcon2 = null; // 左按钮有用
	private Transform AnimationObj = null;
	
	public MenuFatherIcon () {}
	public virtual void on_father_icon_init(int _dir){
		Transform _PlusIcon = Instantiate(this.PlusIcon) as Transform;
		_PlusIcon.parent = this.transform;
		(_PlusIcon as Transform).transform.name = "PlusIcon";
		Transform _ArrawIcon = null;
		if(_dir == 0){
			_ArrawIcon = Instantiate(this.ArrawIcon) as Transform;
		}else{
			_ArrawIcon = Instantiate(this.ArrawIcon2) as Transform;
		}
		
		_ArrawIcon.parent = this.transform;
		(_ArrawIcon as Transform).transform.name = "ArrawIcon";
		_PlusIcon.SendMessage("init");
		_ArrawIcon.SendMessage("init",_dir);
		
		// The added component's Awake looks up children named ShineObj, PlusIcon and ArrawIcon, so
		// they must exist by now; set_animation_obj must already have run, or the next line
		// throws.
		this.gameObject.AddComponent("OnFatherIconButtonClicked");
		this.SendMessage("set_menu_parent_obj",this.AnimationObj.gameObject);
	}
	
	public virtual void set_animation_obj(Transform animationObj){
		AnimationObj = animationObj;
	}
	public virtual void Main(){}
}
