/*
 * setting_small_page_show makes the page's layer current. Releasing resets the layer to 0 and
 * destroys the whole root object.
 */
using UnityEngine;
using Boo.Lang.Runtime;

//设置页（人物信息）的关闭按钮：Show 时（setting_small_page_show）取该页的点击层级，点击关闭窗口、回到主界面
public class Setting_Page_Show_Close : MonoBehaviour
{
	public void Awake(){
		NotificationCenter.DefaultCenter().AddObserver(this, "setting_small_page_show");
	}
	
	public void setting_small_page_show(Notification e){
		ClickLayer.NowClickLayer=RuntimeServices.UnboxInt32(e.data);
	}
	
	public void on_release(){
		ClickLayer.NowClickLayer=0;
		Object.Destroy(transform.root.gameObject);
	}
}
