/*
 * Runs the bag window. It listens for bag, sell and show/close notifications, keeps the latest
 * goods list in a static field, and pushes label text, header-button and item-slot state into the
 * Bag_frame_Cut_set component found in Awake. Items sit on a draggable strip of three pages of
 * slots (previous, current, next), so a page change refills the neighbouring pages and snaps the
 * strip back to its origin. GoodsInit must arrive before any sell Show/Hide or page drag, because
 * those read all_goods_info.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Bag_frame_Accept : MonoBehaviour
{
	//背包所用
	private Bag_frame_Cut_set my_Bag_frame_Cut_set;
	/// <summary>
	/// Slots per page. The strip holds three pages, so slot indices run 0-59: 0-19 is the previous
	/// page, 20-39 the current page and 40-59 the next page.
	/// </summary>
	private int max_obj_per_page = 20;
	/// <summary>
	/// Set from WinId on Show, or -1 when WinId is absent. The value 14 makes commonHide hand
	/// clicks back to the tattoo screen.
	/// </summary>
	public int windows_id = -1; // Bag Open Windows Id
	public bool TattooState_f;  // true is from tattoo turn
	/// <summary>
	/// 1-based page in view. Subtracting StartPage (1) gives a zero-based goods offset, (NowPage -
	/// StartPage) * 20.
	/// </summary>
	private int NowPage = 1;
	private int StartPage = 1;
	/// <summary>
	/// ceil(goods count / 20), so it is 0 for an empty goods list.
	/// </summary>
	private int TotalPage;
	[System.NonSerialized]
	public static haxe.lang.DynamicObject all_goods_info;
	public  GameObject Drag_Back;
	public  GameObject Drag_Back_Orgin_Pos;
	
	/// <summary>
	/// Needs at least four entries, indexed 0-3 by header category.
	/// </summary>
	public Transform[] Head_button_trans;
	
	public 	virtual 	void  Awake (){
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxBagFrameAccept");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxSell");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxBagFrameShowClose");
		
		// The cut-set object must already be in the scene when Awake runs, because every other
		// method writes through this reference.
		my_Bag_frame_Cut_set = (Bag_frame_Cut_set)GameObject.Find("Bag_frame_cut_thing").GetComponent("Bag_frame_Cut_set");
	}
	
	/// <summary>
	/// Routes by EventThingsName. Selection and equipment events are reposted unchanged to other
	/// notifications, and unknown names are ignored.
	/// </summary>
	public virtual void on_HxBagFrameAccept (Notification e) {
		object things_name = Reflect.field(e.data, "EventThingsName");
		if("SelectInit".Equals(things_name)){
			NotificationCenter.DefaultCenter().PostNotification(this, "on_HxPeoplePropertyPeople",e.data);
			return;
		}
		if("EquipInit".Equals(things_name)){
			NotificationCenter.DefaultCenter().PostNotification(this, "on_HxPeoplePropertyCenter",e.data);
			return;
		}
		if("GoodsInit".Equals(things_name)){
			HxBagFrameAccept_GoodsInit((haxe.lang.DynamicObject)Reflect.field(e.data, "EventParam"));
			return;
		}
		if("Status".Equals(things_name))
		{
			HxBagFrameAccept_container((haxe.lang.DynamicObject)Reflect.field(e.data, "EventParam"));
			return;
		}
	}
	
	public virtual void  HxBagFrameAccept_container (haxe.lang.DynamicObject _v)  {
		
		// One object is reused for all three labels. This works because BroadcastMessage calls
		// receivers synchronously, before the fields are overwritten.
		haxe.lang.DynamicObject gameObject_info_hx = new haxe.lang.DynamicObject();
		
		Reflect.setField(gameObject_info_hx,"name","Bag_frame_value_txt_1");
		Reflect.setField(gameObject_info_hx,"num","背包容量："+Reflect.field(_v,"BagContainer"));
		
		BroadcastMessage("set_TextMesh_gameobject",gameObject_info_hx);
		
		Reflect.setField(gameObject_info_hx,"name","Bag_frame_value_txt_2");
		Reflect.setField(gameObject_info_hx,"num","贝里："+Reflect.field(_v,"Cooper"));
		
		BroadcastMessage("set_TextMesh_gameobject",gameObject_info_hx);
		
		Reflect.setField(gameObject_info_hx,"name","Bag_frame_value_txt_3");
		// Gold is sent as the raw value, with no label prefix.
		Reflect.setField(gameObject_info_hx,"num",Reflect.field(_v,"Gold"));
		
		BroadcastMessage("set_TextMesh_gameobject",gameObject_info_hx);
		
	}
	
	public virtual void  Set_page_num (int nowNUm, int totalNum)  {
		Page_Drag_New my_script = (Page_Drag_New)Drag_Back.GetComponent("Page_Drag_New");
		// The total is passed first and the current page second, the reverse of this method's
		// parameter order.
		my_script.init_page_info(totalNum,nowNUm,3.617188f);
		
	}
	
	//bag显示或者隐藏
	
	public virtual void  on_HxBagFrameShowClose (Notification e)  {
		object hide_show = Reflect.field(e.data, "EventThingsName");
		if("Show".Equals(hide_show)){
			haxe.lang.DynamicObject my_data = (haxe.lang.DynamicObject)Reflect.field(e.data, "EventParam");
			ClickLayer.NowClickLayer = 1;
			if(Reflect.field(my_data,"WinId")!=null)
				windows_id = Convert.ToInt32(Reflect.field(my_data,"WinId"));
			else
				windows_id = -1;
				
			// TattooState must be present as a bool, or the cast throws.
			TattooState_f = (bool)Reflect.field(my_data,"TattooState");
		}
		else if("Hide".Equals(hide_show))
			commonHide();
	}
	
	private void  commonHide ()  {
		ClickLayer.NowClickLayer = 0;
		// This branch runs only when the bag was opened with WinId 14 and the current window id is
		// not 15. It restores click layer 1, moves the tattoo object back to y = 0 and re-enables
		// its particle effect.
		if(Und3WindowId.Get_WIN_id() != 15 && windows_id == 14){
			//回到点击层
			ClickLayer.NowClickLayer = 1;
			Und3WindowId.SetId(Und3WindowId.Get_WIN_id(),14);
			//如果是纹章界面发来的刷新，让纹章画面可以点击
			Vector3 tattoo_pos = GameObject.Find("Tattoo_turn(Clone)").transform.position;
			tattoo_pos.y = 0;
			GameObject.Find("Tattoo_turn(Clone)").transform.position = tattoo_pos;
			Transform bgInTweenShowEffect_gameObject_show = GameObject.Find("Tattoo_turn(Clone)").transform.Find("Tattoo_turn/Tattoo_turn_fuwen_effect");
			ParticleRenderer bgIn_Show_Effect = (ParticleRenderer)bgInTweenShowEffect_gameObject_show.GetComponent(typeof(ParticleRenderer));
			bgIn_Show_Effect.renderer.enabled = true;
		}
		
		//先删除背包界面所有东西
		my_Bag_frame_Cut_set.Deleate_AllProp();
		//如果背包左边的人物贴图存在，删除
		GameObject	game_people_Center_show = GameObject.FindWithTag("Game_people_Center");
		if(game_people_Center_show != null)
			GameObject.DestroyImmediate(game_people_Center_show);
		//删除背包
		GameObject.DestroyImmediate(GameObject.Find("Bag(Clone)"));
	}
	
	private void  	BagReelAcceptDestroy (Notification e)  {
		commonHide();
	}
	
	public virtual void  	on_HxSell (Notification e)  {
		object things_name = Reflect.field(e.data, "EventThingsName");
		if("Select".Equals(things_name))
			my_Bag_frame_Cut_set.HxBagFrameAccept_select((haxe.lang.DynamicObject)Reflect.field(e.data, "EventParam"));
		else if("Show".Equals(things_name)){
				// Sell is written into the shared goods info, so later slot refills after a drag
				// show frames that match sell mode.
				Reflect.setField(all_goods_info,"Sell",true);
				my_Bag_frame_Cut_set.HxBagFrameAccept_ALLGoods_Sell_frame(0,"button_frame",true,"button_frame_p",NowPage);
			
		}else if("Hide".Equals(things_name)){
			
				Reflect.setField(all_goods_info,"Sell",false);
				my_Bag_frame_Cut_set.HxBagFrameAccept_ALLGoods_Sell_frame(0,"button_frame",false,"button_frame_p",NowPage);
				// Hiding sell mode also clears the per-slot selection markers, not just the
				// frames.
				my_Bag_frame_Cut_set.HxBagFrameAccept_ALLGoods_Sell_frame(0,"button_select",false,"button_select_p",NowPage);
			}
	}
	
	public virtual void  	HxBagFrameAccept_GoodsInit_Headd_Button (int num, bool flag)  {
		// A selected button uses sprite cell (0,455) and others use (88,0). set_mesh_uv applies
		// the change.
		The_2D_Tile_Sprite_MeshUV my_sprite_mesh = (The_2D_Tile_Sprite_MeshUV)Head_button_trans[num].GetComponent("The_2D_Tile_Sprite_MeshUV");
		if(flag ){
			my_sprite_mesh.SpriteX = 0;
			my_sprite_mesh.SpriteY =455;
		}
		else{
			my_sprite_mesh.SpriteX = 88;
			my_sprite_mesh.SpriteY = 0;
		}
		my_sprite_mesh.set_mesh_uv();
		
	}
	
	public virtual void  	HxBagFrameAccept_GoodsInit (haxe.lang.DynamicObject _v)  {
		if(_v != null){
			all_goods_info = _v;
			my_Bag_frame_Cut_set.Sell_NUm_Can = HxArray.getLength((Array)Reflect.field(_v,"Goods"));
			//head button
			int flag = -1;
			object head = Reflect.field(_v,"Head");
			// An unrecognised or missing Head leaves flag at -1, so all four buttons are drawn
			// unselected.
			if("All".Equals(head))
				flag = 0;
			else if("Equip".Equals(head))
				flag = 1;
			else if("Consume".Equals(head))
				flag =2;
			else if("Materia".Equals(head))
				flag = 3;
			for(int i=0;i<4;i++)if( i == flag) HxBagFrameAccept_GoodsInit_Headd_Button(i,true);else HxBagFrameAccept_GoodsInit_Headd_Button(i,false);
			//页数更新
			
			TotalPage = (int)UnityEngine.Mathf.Ceil(UnityScript.Lang.UnityBuiltins.parseFloat(my_Bag_frame_Cut_set.Sell_NUm_Can.ToString())/UnityScript.Lang.UnityBuiltins.parseFloat(max_obj_per_page.ToString()));
			NowPage = 1;
			Set_page_num(1,TotalPage);
			
			//装备物品在拖动板里
			my_Bag_frame_Cut_set_goods_nums(max_obj_per_page,max_obj_per_page*3,1,(NowPage - StartPage)*max_obj_per_page,true);
		}
	}
	
	private void reset_list_back_pos(){
		UnityTween mytween_out = (UnityTween)Drag_Back.GetComponent(typeof(UnityTween));
		mytween_out.StopTweenById(Drag_Back.transform.name);
		Drag_Back.transform.position = Drag_Back_Orgin_Pos.transform.position;
	}
	
	private void set_list_back_pos_after_drag(){
		reset_list_back_pos();
		// Example, page 3 of 4: slots 0-19 get goods 20-39. On page 1 the fill is skipped (offset
		// -1) and slots 0-19 are hidden.
		if(NowPage != 1)
		my_Bag_frame_Cut_set_goods_nums(0,max_obj_per_page,0,(NowPage - StartPage - 1)*max_obj_per_page,false);
		else
		my_Bag_frame_Cut_set_goods_nums(0,max_obj_per_page,1,-1,false);
			
		// Same example: slots 40-59 get goods 60-79. On the last page slots 40-59 are hidden
		// instead.
		if(NowPage != TotalPage)
		my_Bag_frame_Cut_set_goods_nums(max_obj_per_page*2,max_obj_per_page*3,0,(NowPage - StartPage + 1)*max_obj_per_page,false);
		else
		my_Bag_frame_Cut_set_goods_nums(max_obj_per_page*2,max_obj_per_page*3,3,-1,false);
		
		// The current page is filled last into slots 20-39, from goods (NowPage - 1) * 20, with no
		// hiding pass.
		my_Bag_frame_Cut_set_goods_nums(max_obj_per_page,max_obj_per_page*2,0,(NowPage-StartPage)*max_obj_per_page,true);
	}
	
	public virtual void  	on_drag_over_page_change (String page_num_str)  {
		// The page string must be numeric, or int.Parse throws.
		int page_num_int = (int)int.Parse(page_num_str);
		
		if(NowPage != page_num_int)
		{
			NowPage = page_num_int;
			set_list_back_pos_after_drag();
		}
		else
		{
			// Dropping on the same page only snaps the strip back and does not refill slots.
			reset_list_back_pos();
		}

	}
	
	/// <summary>
	/// Fills slots [start_pos, end_pos) from goods index goods_start_pos onward, then hides one
	/// block chosen by hide_page. A negative goods_start_pos skips the fill.
	/// </summary>
	private void my_Bag_frame_Cut_set_goods_nums(int start_pos,int end_pos,int hide_page,int goods_start_pos,bool if_init){
		//根据页数和开始结束变动物品
		if(goods_start_pos >= 0){
			for(int i = start_pos;i<end_pos;i++){
				// Slots past the end of the goods list are blanked with EmptyUV and have frame,
				// selection and arrow hidden. Example: 45 goods, offset 40 on slots 20-39: slots
				// 20-24 get goods 40-44 and slots 25-39 are blanked.
				if(goods_start_pos+(i - start_pos) < my_Bag_frame_Cut_set.Sell_NUm_Can){
					my_Bag_frame_Cut_set.HxBagFrameAccept_ALLGoods_Sell(i,"button_frame",(bool)Reflect.field(all_goods_info,"Sell"),"button_frame_p");
					my_Bag_frame_Cut_set.HxBagFrameAccept_ALLGoods(i,(haxe.lang.DynamicObject)HxArray.getChildByIndex((Array)Reflect.field(all_goods_info,"Goods"),goods_start_pos+(i - start_pos)),(haxe.lang.DynamicObject)Reflect.field(all_goods_info,"EmptyUV"),true);
				}else{
					my_Bag_frame_Cut_set.HxBagFrameAccept_ALLGoods_Sell(i,"button_frame",false,"button_frame_p");
					my_Bag_frame_Cut_set.HxBagFrameAccept_ALLGoods_Sell(i,"button_select",false,"button_select_p");
					my_Bag_frame_Cut_set.HxBagFrameAccept_ALLGoods_Sell(i,"Arrow",false,"Arrow_p");
					my_Bag_frame_Cut_set.HxBagFrameAccept_ALLGoods(i,null,(haxe.lang.DynamicObject)Reflect.field(all_goods_info,"EmptyUV"),false);
				}
				
			}
		}
		//根据页数和开始结束隐藏物品
		if(hide_page == -1){
			for(int i = 0;i<max_obj_per_page*3;i++){
				my_Bag_frame_Cut_set.HxBagFrameAccept_ALLGoods_Sell(i,"button_frame",false,"button_frame_p");
				my_Bag_frame_Cut_set.HxBagFrameAccept_ALLGoods_Sell(i,"button_select",false,"button_select_p");
				my_Bag_frame_Cut_set.HxBagFrameAccept_ALLGoods_Sell(i,"Arrow",false,"Arrow_p");
				my_Bag_frame_Cut_set.HxBagFrameAccept_ALLGoods(i,null,(haxe.lang.DynamicObject)Reflect.field(all_goods_info,"EmptyUV"),false);
			}
		}
		else if(hide_page == 1){
			for(int i = 0;i<max_obj_per_page;i++){
				my_Bag_frame_Cut_set.HxBagFrameAccept_ALLGoods_Sell(i,"button_frame",false,"button_frame_p");
				my_Bag_frame_Cut_set.HxBagFrameAccept_ALLGoods_Sell(i,"button_select",false,"button_select_p");
				my_Bag_frame_Cut_set.HxBagFrameAccept_ALLGoods_Sell(i,"Arrow",false,"Arrow_p");
				my_Bag_frame_Cut_set.HxBagFrameAccept_ALLGoods(i,null,(haxe.lang.DynamicObject)Reflect.field(all_goods_info,"EmptyUV"),false);
			}
		}
		else if(hide_page == 3){
			for(int i = max_obj_per_page*2;i<max_obj_per_page*3;i++){
				my_Bag_frame_Cut_set.HxBagFrameAccept_ALLGoods_Sell(i,"button_frame",false,"button_frame_p");
				my_Bag_frame_Cut_set.HxBagFrameAccept_ALLGoods_Sell(i,"button_select",false,"button_select_p");
				my_Bag_frame_Cut_set.HxBagFrameAccept_ALLGoods_Sell(i,"Arrow",false,"Arrow_p");
				my_Bag_frame_Cut_set.HxBagFrameAccept_ALLGoods(i,null,(haxe.lang.DynamicObject)Reflect.field(all_goods_info,"EmptyUV"),false);
			}
		}
	}
	
	public virtual void  Main ()
    {
    }
    
}
