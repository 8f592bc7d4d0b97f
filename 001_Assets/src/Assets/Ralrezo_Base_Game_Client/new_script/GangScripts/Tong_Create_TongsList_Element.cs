/*
 * Shows a paged, draggable list of gangs using a fixed pool of 24 element transforms in three
 * bands of eight rows: 0–7 for the page before the current one, 8–15 for the current page and
 * 16–23 for the page after. Data arrives through the On_HxJoinGuildScene notification. InitData
 * stores the item array and its start page, builds the pool on the first call, and on later calls
 * refills bands according to the last drag direction. on_drag_over_page_change refills the bands
 * from cached data and, at five-page boundaries, posts a ChangePage request. set_tong_info writes
 * one gang record onto a pooled element, and the ChangeBtn event keeps button widgets and cached
 * records in step.
 */
using System;
using UnityEngine;
using System.Collections;
using haxe.lang;
using Boo.Lang.Runtime;

[Serializable]
public class Tong_Create_TongsList_Element : MonoBehaviour
{
	public Transform TongsElement ;
	public Transform Initiation ;
	
	/// <summary>
	/// The list transform is snapped to this object's world position after every refill, which
	/// undoes any drag offset.
	/// </summary>
	public GameObject BackMidPos ;
	
	private int TotalPage ;
	private int TongListNum ;
	/// <summary>
	/// LastPage and NowPage hold the pages before and after the latest drag; set_list_array_info
	/// compares them to decide whether newly loaded data goes below or above the current band.
	/// </summary>
	private int LastPage = 1 ;
	private int NowPage = 1 ;
	/// <summary>
	/// Page number of the first entry in TongListArr, so an item's index is (page - StartPage) * 8
	/// + row within the page.
	/// </summary>
	private int StartPage = 1 ;
	
	/// <summary>
	/// Cached gang records from the last InitData, read through HxArray and Reflect;
	/// on_tong_list_btn_clicked rewrites their BtnStatus fields in place.
	/// </summary>
	private object TongListArr ;
	/// <summary>
	/// Pool of 24 element transforms created once; an element's index here is also the row that
	/// sets its vertical position.
	/// </summary>
	private ArrayList TongTransformArr ;
	/// <summary>
	/// Gates one-time pool creation in InitData; any index into TongTransformArr before that would
	/// fail on the empty list.
	/// </summary>
	private bool FirstTimeInit = true ;	
	
	private Material GreenMaterial ;
	private Material BlueMaterial ;
	private Material WhiteMaterial ;
	
	
	
	// Use this for initialization
	public virtual void  Awake (){
		// Registered under names that match the handler methods On_HxJoinGuildScene and
		// tong_page_AutoFixCamera_set.
		NotificationCenter.DefaultCenter().AddObserver(this, "On_HxJoinGuildScene");
		NotificationCenter.DefaultCenter().AddObserver(this, "tong_page_AutoFixCamera_set");
		
		// The three camp text materials are fetched once from the Common object and reused by
		// set_tong_info for every element.
		GreenMaterial = ((Common_Param_function)GameObject.Find("Common").GetComponent(typeof(Common_Param_function))).get_text_color("Green") ;
		BlueMaterial = ((Common_Param_function)GameObject.Find("Common").GetComponent(typeof(Common_Param_function))).get_text_color("Blue") ;
		WhiteMaterial = ((Common_Param_function)GameObject.Find("Common").GetComponent(typeof(Common_Param_function))).get_text_color("White") ;			
		
		TongTransformArr = new ArrayList() ;
	}
	
	public virtual void on_drag_over_page_change(string pageNum)
	{
		// pageNum arrives as text; a non-numeric value makes int.Parse throw FormatException.
		if(NowPage != int.Parse(pageNum))
		{
			LastPage = NowPage ;
			NowPage = int.Parse(pageNum) ;
			// All three bands are refilled from cached data first, so the new page shows before
			// any request goes out.
			set_tang_list_back_pos_after_drag() ;
			
			if(LastPage < NowPage){ //drag down.
				// Reaching a page p with p % 5 == 1 (6, 11, ...) requests data starting at that
				// page; for example, dragging from 5 to 6 calls sendNextPage(6). Page 1 is
				// excluded.
				if(NowPage%5 == 1 && NowPage != 1)sendNextPage(NowPage) ;
			}
			else{ //drag up
				// Leaving such a page upward asks for the block five pages earlier: from 6 to 5,
				// LastPage is 6, so sendNextPage(1) runs.
				if(LastPage%5 == 1)sendNextPage(LastPage - 5) ;
			}
		}else{
			// Same page: only snap the list back to its rest position.
			set_tang_list_back_pos() ;
		}		
	}
	
	/// <summary>
	/// Builds the pool once: 24 clones are parented here and all hidden, then rows 8–23 get up to
	/// the first 16 items (the current page and the next), leaving rows 0–7 hidden.
	/// </summary>
	private void  init_create_list_array_info (){	
		int ii ;
		for(ii=0 ; ii<24 ; ii++){
			Transform thisObj ;
			thisObj = (Transform)GameObject.Instantiate(TongsElement) ;
			thisObj.parent = transform ;
			TongTransformArr.Add(thisObj) ;				
		}		
		
		init_tong_list_array(0 , TongTransformArr.Count) ;
		int jj ;
		for(jj=0,ii=8 ; jj<TongListNum && ii<24 ; jj++,ii++)
		{
			object tempObj = HxArray.getChildByIndex((Array)TongListArr , jj) ;
			DynamicObject guild = (DynamicObject)tempObj;
			Transform p = (Transform)TongTransformArr[ii];
			set_tong_info(guild , p , ii);
		}		
		set_tang_list_back_pos() ;
	}
	/// <summary>
	/// Runs for every data arrival after the first. Going down, rows 8–23 are cleared and filled
	/// forward from item 0. Going up, rows 0–15 are cleared and filled backward from the last item;
	/// with 40 items, items 39..24 land on rows 15..0.
	/// </summary>
	private void  set_list_array_info (){
		int ii = 0 ;
		int jj ;
		if(LastPage < NowPage){ //drag down.	
			init_tong_list_array(8 , 16) ;
			for(jj=0,ii=8 ; jj<TongListNum && ii<24 ; jj++,ii++)
			{
				object tempObj = HxArray.getChildByIndex((Array)TongListArr , jj) ;
				DynamicObject guild = (DynamicObject)tempObj;
				Transform p = TongTransformArr[ii] as Transform ;
				set_tong_info(guild , p , ii);
			}
		}
		else { //drag up
			init_tong_list_array(0 , 16) ;
			for(jj=TongListNum-1,ii=15 ; jj>=0 && ii>=0 ; jj--,ii--)
			{
				object tempObj = HxArray.getChildByIndex((Array)TongListArr , jj) ;
				DynamicObject guild = (DynamicObject)tempObj;
				Transform p = TongTransformArr[ii] as Transform ;
				set_tong_info(guild , p , ii);
			}
		}
		set_tang_list_back_pos() ;
	}
	
	/// <summary>
	/// Hides elements by parking them at local (-1000, -1000, 1); covers indices start_pos to
	/// start_pos+_len-1, which must stay inside the 24-element pool.
	/// </summary>
	private void  init_tong_list_array (int start_pos , int _len){
		int ii ;
		for(ii=start_pos ; ii<start_pos+_len ; ii++){
			Transform thisObj = TongTransformArr[ii] as Transform ;
			thisObj.localPosition = new Vector3(-1000 , -1000 , 1) ;
		}		
	}
	
	private void  set_tang_list_back_pos (){
		UnityTween _tween = (UnityTween)gameObject.GetComponent("UnityTween") ;
		// The tween keyed by this object's name is stopped before the snap, so a running tween
		// cannot move the list after the reset.
		_tween.StopTweenById(transform.name); 
		transform.position = BackMidPos.transform.position ;
	}
	
	/// <summary>
	/// Refills the three bands around NowPage from the cached array, each starting at item (page -
	/// StartPage) * 8. With StartPage 6 and NowPage 7, rows 8–15 take items 8–15, rows 0–7 take
	/// items 0–7 and rows 16–23 take items 16–23.
	/// </summary>
	private void  set_tang_list_back_pos_after_drag (){
		int ii ;
		int jj ;
		init_tong_list_array(8 , 8) ;
		jj = ((NowPage - StartPage) * 8) ;
		for(ii=8 ; jj>=0 && TongListNum > jj && ii<16 ; jj++,ii++)
		{
			object tempObj = HxArray.getChildByIndex((Array)TongListArr , jj) ;
			DynamicObject guild = (DynamicObject)tempObj;
			Transform p = TongTransformArr[ii] as Transform ;
			set_tong_info(guild , p , ii);
		}		
		set_tang_list_back_pos() ;
		
		init_tong_list_array(0 , 8) ;
		// On the first cached page this index is negative (for example -8), so the jj >= 0 test
		// ends the loop at once and rows 0–7 stay hidden.
		jj = ((NowPage - StartPage - 1) * 8) ;
		for(ii=0 ; jj>=0 && TongListNum > jj && ii<8 ; jj++,ii++)
		{
			
			object tempObj = HxArray.getChildByIndex((Array)TongListArr , jj) ;
			DynamicObject guild = (DynamicObject)tempObj;
			Transform p = TongTransformArr[ii] as Transform ;
			set_tong_info(guild , p , ii);
		}
		
		init_tong_list_array(16 , 8) ;
		jj = ((NowPage - StartPage + 1) * 8) ;
		// The loop stops when the cache runs out, leaving the remaining rows of 16–23 hidden.
		for(ii=16 ; jj>=0 && TongListNum > jj && ii<24 ; jj++,ii++)
		{
			
			object tempObj = HxArray.getChildByIndex((Array)TongListArr , jj) ;
			DynamicObject guild = (DynamicObject)tempObj;
			Transform p = TongTransformArr[ii] as Transform ;
			set_tong_info(guild , p , ii);
		}
	}
	
	/// <summary>
	/// Writes one gang record onto a pooled element. _index is the pool row and sets local y to
	/// 0.00973 * _index, so rows stack by pool position; x and z are fixed.
	/// </summary>
	private void  set_tong_info (DynamicObject guild , Transform p , int _index){
		int TongRank = RuntimeServices.UnboxInt32(Reflect.field(guild, "Rank"));
		int TongId = RuntimeServices.UnboxInt32(Reflect.field(guild, "GangId"));
		p.parent = transform ;
		
		float ypos = 0.00973f*float.Parse(_index.ToString()) ;
		Vector3 localPos = p.localPosition ;
		localPos.y = ypos ;
		localPos.x = -0.0689371f ;
		localPos.z = 1 ;
		p.localPosition = localPos ;
		// The element name comes from Rank, which is also the key the ChangeBtn event uses to
		// match buttons.
		p.name = "element" + TongRank ;
		
		Transform ranking ;
		TextMesh pr ;
		ranking = p.Find("Tong_List_Element_BG/Tong_List_Element_Ranking_Text") ;
		pr = (TextMesh)ranking.GetComponent("TextMesh") ;
		pr.text = TongRank + "" ;
		
		int TongCamp = RuntimeServices.UnboxInt32(Reflect.field(guild, "CampId")) ;
		Material campMaterial = null ;
		Transform campImg ;
		Transform campText ;
		campImg = p.Find("Tong_List_Element_Camp") ;
		campText = p.Find("Tong_List_Element_Camp_Text") ;
		// Camp 0 hides the camp image and text; 1 and 2 show them with their own text, sprite cell
		// and material. Any other CampId leaves the image and text as the pooled element last had
		// them.
		switch(TongCamp)
		{
		case 0:
			campMaterial = WhiteMaterial ;
			campImg.gameObject.active = false ;
			campText.gameObject.active = false ;
			break ;
		case 1:
			campMaterial = BlueMaterial ;
			campImg.gameObject.active = true ;
			campText.gameObject.active = true ;
			TextMesh BlueText = (TextMesh)campText.GetComponent(typeof(TextMesh)) ;
			BlueText.text = "海军" ;
			The_2D_Tile_Sprite_MeshUV BlueUV = (The_2D_Tile_Sprite_MeshUV)campImg.GetComponent(typeof(The_2D_Tile_Sprite_MeshUV)) ;
			BlueUV.SpriteX = 68 ;
			BlueUV.SpriteY = 178 ;
			BlueUV.set_mesh_uv() ;
			break ;
		case 2:
			campMaterial = GreenMaterial ;
			campImg.gameObject.active = true ;
			campText.gameObject.active = true ;
			TextMesh GreenText = (TextMesh)campText.GetComponent(typeof(TextMesh)) ;
			GreenText.text = "海贼" ;	
			The_2D_Tile_Sprite_MeshUV GreenUV = (The_2D_Tile_Sprite_MeshUV)campImg.GetComponent(typeof(The_2D_Tile_Sprite_MeshUV)) ;
			GreenUV.SpriteX = 10 ;
			GreenUV.SpriteY = 178 ;
			GreenUV.set_mesh_uv() ;
			break ;
		}
		
		string TongName  ;
		Transform tongname ;
		TextMesh ptn ;
		TongName = (string)Reflect.field(guild , "GangName") ;
		tongname = p.Find("Tong_List_Element_BG/Tong_List_Element_Name_Text") ;
		ptn = (TextMesh)tongname.GetComponent("TextMesh") ;
		ptn.text = TongName ;	
		((MeshRenderer)tongname.gameObject.GetComponent(typeof(MeshRenderer))).renderer.material = campMaterial ;
		
		string TongMaster ;		
		Transform master ;
		TextMesh pm ;		
		TongMaster = (string)Reflect.field(guild , "MasterName") ;
		master = p.Find("Tong_List_Element_BG/Tong_List_Element_Master_Text") ;
		pm = (TextMesh)master.GetComponent("TextMesh") ;
		pm.text = TongMaster ;	
		((MeshRenderer)master.gameObject.GetComponent(typeof(MeshRenderer))).renderer.material = campMaterial ;

		int TongGrade ;
		Transform grade ;
		TextMesh pg ;		
		TongGrade = RuntimeServices.UnboxInt32(Reflect.field(guild , "Level")) ;
		grade = p.Find("Tong_List_Element_BG/Tong_List_Element_Grade_Text") ;
		pg = (TextMesh)grade.GetComponent("TextMesh") ;
		pg.text = "" + TongGrade ;
		
		string TongNumber ;
		Transform number ;
		TextMesh pn ;		
		// MemberSize is cast straight to string, so the record must hold it as text; a boxed
		// number would throw InvalidCastException.
		TongNumber = (string)Reflect.field(guild , "MemberSize"); 
		number = p.Find("Tong_List_Element_BG/Tong_List_Element_Number_Text") ;
		pn = (TextMesh)number.GetComponent("TextMesh") ;
		pn.text = TongNumber ;
		
		bool BtnStatus ;		
		Transform buttonbg ;
		Tong_Join_Guild_Button join_button ;
		Button_Move_New drag_button ;
		// BtnStatus true shows the apply label and false the already-applied label, as mapped in
		// Tong_Join_Guild_Button.setButtonState.
		BtnStatus = RuntimeServices.UnboxBoolean(Reflect.field(guild, "BtnStatus"));
		buttonbg = p.Find("Tong_List_Element_Button_BG") ;
		join_button = (Tong_Join_Guild_Button)buttonbg.GetComponent("Tong_Join_Guild_Button") ;
		drag_button = (Button_Move_New)buttonbg.GetComponent("Button_Move_New") ;
		drag_button.set_drag_back(gameObject) ;
		
		join_button.setGuildID(TongId , TongRank) ;
		join_button.setButtonState(BtnStatus) ;
	}
	
	/// <summary>
	/// Copies a button change into the cached records by Rank, so later refills from TongListArr
	/// show the new state and not the old one.
	/// </summary>
	private void  on_tong_list_btn_clicked (int _rank , bool _state){
		int ll = HxArray.getLength((Array)TongListArr);
		int ii ;
		for(ii=0 ; ii<ll ; ii++)
		{
			object tempObj = HxArray.getChildByIndex((Array)TongListArr , ii) ;
			DynamicObject guild = (DynamicObject)tempObj ;
			if(RuntimeServices.EqualityOperator(Reflect.field(guild, "Rank"), _rank))Reflect.setField(guild , "BtnStatus" , _state) ;
		}
	}
	
	public virtual void  On_HxJoinGuildScene (Notification e){
		string EventThingsName = (string)Reflect.field(e.data , "EventThingsName") ;
		// Dispatches on EventThingsName; names not listed here are ignored.
		switch(EventThingsName)
		{
		case "Init":
			TotalPage = 13 ;
			// Init raises ClickLayer.NowClickLayer to 1, and Hide sets it back to 0.
			ClickLayer.NowClickLayer=1;
			object tempObj = Reflect.field(e.data , "EventParam") ;
			DynamicObject info = (DynamicObject)tempObj ;
			InitData(info) ;
			break ;
		case "Show":
				Initiation.animation.Play("Windows_Show");
				Vector3 showPos = Initiation.localPosition ;
				// Local position is zeroed one axis at a time, then tong_page_AutoFixCamera_set is
				// posted with -1, a notification this object also observes.
				showPos.x = 0;
				Initiation.localPosition = showPos ;
				showPos = Initiation.localPosition ;
				showPos.y = 0;
				Initiation.localPosition = showPos ;
				showPos = Initiation.localPosition ;
				showPos.z = 0;
				Initiation.localPosition = showPos ;
				NotificationCenter.DefaultCenter().PostNotification(this , "tong_page_AutoFixCamera_set" , -1);	
			break ;
		case "Hide":
			int ishide = RuntimeServices.UnboxInt32(Reflect.field(e.data , "EventParam"));
			// EventParam 1 skips the whole hide.
			if(ishide == 1)break ;
			Initiation.animation.Play("Windows_Hide") ;
			ClickLayer.NowClickLayer=0;
			GameObject.DestroyImmediate(Initiation.parent.gameObject) ;
			break ;
		case "ChangeBtn":
			object tempObj2 = Reflect.field(e.data , "EventParam") ;
			DynamicObject data = (DynamicObject)tempObj2 ;
			int rank = RuntimeServices.UnboxInt32(Reflect.field(data, "Rank"));
			bool state = RuntimeServices.UnboxBoolean(Reflect.field(data, "Status"));
			int ll = TongTransformArr.Count ;
			int ii ;
			// Every pooled element whose join button carries the given rank is updated, hidden
			// ones included, and then the cached records.
			for(ii=0 ; ii<ll ; ii++)
			{
				Transform p = TongTransformArr[ii] as Transform ;
				Tong_Join_Guild_Button x = (Tong_Join_Guild_Button)p.GetComponentInChildren(typeof(Tong_Join_Guild_Button));
				if(x.m_guildRank == rank)x.setButtonState(state);				
			}
			on_tong_list_btn_clicked(rank , state);
			break ;
		}
	}
	
	private void tong_page_AutoFixCamera_set(Notification e)
	{
		int isInit = RuntimeServices.UnboxInt32(e.data) ;
		// Only -1, the value posted by the Show case, does anything.
		if(isInit == -1)
		{
			Transform fixTrans = null ;
			// Each of the four named children must exist under Initiation and carry AutoFixScreen,
			// since set_fix_screen_init uses both without checks.
			fixTrans = Initiation.Find("Tong_Initiation_Close_Button_Fix") ;
			set_fix_screen_init(fixTrans);
			fixTrans = Initiation.Find("ScreenFix_instruction") ;
			set_fix_screen_init(fixTrans);
			fixTrans = Initiation.Find("ScrrenFix_initationList") ;
			set_fix_screen_init(fixTrans);
			fixTrans = Initiation.Find("ScreenFix_Leftbg") ;
			set_fix_screen_init(fixTrans);		
		}		
	}
	
	private void set_fix_screen_init(Transform _trans)
	{
		AutoFixScreen Screen1 = (AutoFixScreen)_trans.GetComponent("AutoFixScreen");
		Screen1.set_location_autoIsFalse();
	}
	
	/// <summary>
	/// Expects Items, ItemsLength, MaxPage and StartPage fields. ItemsLength bounds every read of
	/// Items, so it must not exceed the array's length.
	/// </summary>
	public virtual void  InitData (DynamicObject info){
		TongListArr = Reflect.field(info , "Items") as object ;
		TongListNum = RuntimeServices.UnboxInt32(Reflect.field(info , "ItemsLength")) ;
		TotalPage = RuntimeServices.UnboxInt32(Reflect.field(info , "MaxPage")) ;
		StartPage = RuntimeServices.UnboxInt32(Reflect.field(info , "StartPage")) ;
		if(FirstTimeInit)
		{
			Page_Drag_New this_page_drag = (Page_Drag_New)gameObject.GetComponent(typeof(Page_Drag_New)) ;
			// Drag paging is set up only once, with the first response's page total and start
			// page.
			this_page_drag.init_page_info(TotalPage , StartPage , 3.114744f) ;
			init_create_list_array_info();			
			FirstTimeInit = false ;
		}
		else set_list_array_info() ;
	}
	
	/// <summary>
	/// Asks for the data block starting at pageNum through the main_on_event notification; the list
	/// itself is not changed here.
	/// </summary>
	private void  sendNextPage (int pageNum){
		DynamicObject data = new DynamicObject() ;
		Reflect.setField(data , "EventType" , "click") ;
		Reflect.setField(data , "EventNode" , "Gang") ;
		Reflect.setField(data , "EventFrom" , "UIGangAskIn") ;
		Reflect.setField(data , "EventThingsName" , "ChangePage") ;
		Reflect.setField(data , "EventParam" , pageNum) ;
		NotificationCenter.DefaultCenter().PostNotification(this , "main_on_event" , data);	
	}
	
    public virtual void Main() { }
}
