/*
 * Receives page-3 messages for the Tong panel, routes them by event name and redraws the soul
 * balls, total soul and bonus texts, and a member list. Events other than SoulInfo and MemberInfo
 * are passed on as notifications with their parameters unchanged. MemberList keeps every
 * instantiated member row so the next rebuild can destroy the old rows before creating new ones.
 * AddtionBoxZ stores the starting depth of each bonus box on the first soul update, so boxes
 * pushed out of view can be brought back later. Awake must run before any member update, because
 * that is where MemberList is created.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Tong_Page_On_Message_Come3 : MonoBehaviour 
{
	public Material[] SoulTextMaterial;
	public GameObject TotalSoulText;		// 总的Tong气
	public GameObject[] SoulBallList;		// Tong气球列表
	public GameObject[] TotalAddtionEffect;	// 加成效果
	
	private ArrayList MemberList;
	public Transform MemberInfo;
	//拖拽
	public GameObject DragObj;
								
	public GameObject MemberInfoStartPoint;
	private float MemberInfoEachDis;
	private float MemberInfoPageDis;
	private int EachPageInfoNum;
	/// <summary>
	/// Two tile coordinates for the ball background: index 1 is used only for Shinning 1, and index
	/// 0 for every other state and for empty slots.
	/// </summary>
	private Vector2[] back_location=new Vector2[]{new Vector2(231,517),new Vector2(231,616)};
	/// <summary>
	/// Starting z of each bonus box, filled once; the shown code uses it to undo the -1000 hiding
	/// depth.
	/// </summary>
	private float[] AddtionBoxZ;
	
	/// <summary>
	/// Rows are spaced 0.25 apart in local y, each page is 3.24 wide for the drag script, and a
	/// page holds 13 rows.
	/// </summary>
	public Tong_Page_On_Message_Come3()
	{
		MemberInfoEachDis=0.25f;
		MemberInfoPageDis=3.24f;
		EachPageInfoNum=13;
	}
	
	public virtual void Awake(){
		MemberList=new ArrayList();
		// Registers for the notification whose name matches the handler method of the same name
		// below.
		NotificationCenter.DefaultCenter().AddObserver(this,"tong_page_AutoFixCamera_set");
	}
	
	// --------------------------------------
	// 清除队员列表
	// --------------------------------------
	void clear_member_list()
	{
		int len=MemberList.Count;
		for(int i=0;i<len;i++){
			GameObject obj=MemberList[i] as GameObject;
			// Each row is destroyed immediately, so old and new rows never exist together during a
			// rebuild.
			GameObject.DestroyImmediate(obj);
		}
		MemberList.Clear();
        MemberList=new ArrayList();
	}
	
	void tong_page_AutoFixCamera_set(Notification e)
	{
		// Only page index 3 matters here; both named children must exist, or Find returns null and
		// the call after it throws.
		int tong_page_index=System.Convert.ToInt32(e.data);
		if(tong_page_index==3){
			AutoFixScreen tmp_obj=null;
			tmp_obj=(AutoFixScreen)transform.Find("Tong_main_page3_Left_List_box").GetComponent(typeof(AutoFixScreen));
			tmp_obj.set_location_autoIsFalse();
			tmp_obj=(AutoFixScreen)transform.Find("Tong_Soul/Tong_main_tips_box").GetComponent(typeof(AutoFixScreen));
			tmp_obj.set_location_autoIsFalse();
		}
	}
	
	/// <summary>
	/// Any event name not listed is ignored without notice.
	/// </summary>
	public virtual void tong_page_on_message_come3(haxe.lang.DynamicObject _data){
		// 分配相应事件处理
		switch(System.Convert.ToString(Reflect.field(_data,"EventThingsName"))) //事件对象
		{
			case "SoulInfo":
			tong_soul_ball_init((haxe.lang.DynamicObject)Reflect.field(_data,"EventParam"));
			break;
				
			case "MemberInfo":
			tong_soul_member_info_init(Reflect.field(_data,"EventParam"));
			break;
			
			case "Show":
			// Sends page number 3 for the slide and the tip key for this page.
			NotificationCenter.DefaultCenter().PostNotification(this,"tong_small_page_show",3);  //tong_page_on_message_come中ui滑动事件
			NotificationCenter.DefaultCenter().PostNotification(this,"on_tip_type_btn_clicked","TongPageTip3");
			break;
			
			case "BallInfo":	// 灵气球点击事件
			NotificationCenter.DefaultCenter().PostNotification(this,"tong_soul_ball_info_init",Reflect.field(_data,"EventParam"));
			break;
			
			case "StrengthenWindowInfo":	// 灵气球强化窗口信息
			NotificationCenter.DefaultCenter().PostNotification(this,"tong_soul_strengthen_window_init",Reflect.field(_data,"EventParam"));
			break;
			
			case "SoulStrengthenBtnState":
			NotificationCenter.DefaultCenter().PostNotification(this,"tong_soul_set_strengthen_button_state",Reflect.field(_data,"EventParam"));
			break;
		}
	}
	
	// 灵气球信息初始化
	void tong_soul_ball_init(haxe.lang.DynamicObject _data)
	{
		object ball_info = Reflect.field(_data,"BallInfo");
		string tongsoul_num = Reflect.field(_data,"TongSoulNum").ToString();
		object tongAddtion = Reflect.field(_data,"TongAddtion");
		
		// BallInfo and TongAddtion must both be arrays; a missing field makes these casts fail.
		int ball_info_len = HxArray.getLength((Array)ball_info);
		int addtion_len = HxArray.getLength((Array)tongAddtion);
		int balllen = SoulBallList.Length;
		
		// The loop covers every ball slot, not the data count; with 5 slots and 3 entries, slots 3
		// and 4 are drawn empty and cannot be clicked.
		for(int i=0;i<balllen;i++){
			Transform Level=SoulBallList[i].transform.Find("Ball_Level");												//等级
			Transform Level_box=SoulBallList[i].transform.Find("Ball_level_box");												//白框框
			TextMesh level_text =(TextMesh)Level.GetComponent(typeof(TextMesh));
			
			Transform Text1=SoulBallList[i].transform.Find("Ball_Text1"); 
			Transform Text2=SoulBallList[i].transform.Find("Ball_Text2"); 
			
			ParticleSystem Lizi=(ParticleSystem)SoulBallList[i].transform.Find("Ball_Lizi").GetComponent(typeof(ParticleSystem));
			ParticleSystem Shine=(ParticleSystem)SoulBallList[i].transform.Find("Ball_Shine").GetComponent(typeof(ParticleSystem));
			
			Transform BallBack=SoulBallList[i].transform.Find("Ball_Back");
			Tong_Soul_Ball_Clicked ball_clicked_obj=(Tong_Soul_Ball_Clicked)BallBack.GetComponent(typeof(Tong_Soul_Ball_Clicked));
			
			if(i<ball_info_len){
				haxe.lang.DynamicObject soul_data=(haxe.lang.DynamicObject)HxArray.getChildByIndex((Array)ball_info,i);
				// A Shinning value outside 0 to 2 leaves the particles, text material and
				// background as they were, but the level text and button are still updated.
				int shin=System.Convert.ToInt32(Reflect.field(soul_data,"Shinning")); // 0  普通 1  闪光  2  处理
				if(shin==0)
				{
					Lizi.Stop();
					Shine.Stop();
					Text1.renderer.material=SoulTextMaterial[0];
					Text2.renderer.material=SoulTextMaterial[0];
					The_2D_Tile_Sprite_MeshUV.set_mesh_uv_by_xy(BallBack.gameObject,back_location[0].x,back_location[0].y);
				}
				else if(shin==1)
				{
					Lizi.Play();
					Shine.Stop();
					Text1.renderer.material=SoulTextMaterial[1];
					Text2.renderer.material=SoulTextMaterial[1];
					The_2D_Tile_Sprite_MeshUV.set_mesh_uv_by_xy(BallBack.gameObject,back_location[1].x,back_location[1].y);
				}
				else if(shin==2)
				{
					Lizi.Stop();
					Shine.Play();
					Text1.renderer.material=SoulTextMaterial[0];
					Text2.renderer.material=SoulTextMaterial[0];
					The_2D_Tile_Sprite_MeshUV.set_mesh_uv_by_xy(BallBack.gameObject,back_location[0].x,back_location[0].y);
				}
				
				level_text.text="LV."+Reflect.field(soul_data,"Level");
				
				Level.renderer.enabled=true;	//显示等级
				
				ball_clicked_obj.set_btn_state(true);
			}
			else{
				Lizi.Stop();
				Shine.Stop();
				Text1.renderer.material=SoulTextMaterial[0];
				Text2.renderer.material=SoulTextMaterial[0];
				The_2D_Tile_Sprite_MeshUV.set_mesh_uv_by_xy(BallBack.gameObject,back_location[0].x,back_location[0].y);
				
				Level.renderer.enabled=false;	//隐藏等级
				
				// Moving the white level box to z -1000 puts it out of view.
				float z_tmp=-1000;
				Level_box.localPosition=new Vector3(Level_box.localPosition.x,Level_box.localPosition.y,z_tmp);
				ball_clicked_obj.set_btn_state(false);
			}
		}
		
		// 总的加成
		TextMesh total_soul_num =(TextMesh)TotalSoulText.GetComponent("TextMesh") as TextMesh;
		total_soul_num.text=""+tongsoul_num;
		// The depths are read only on the first call, before any box has been moved to -1000, so
		// the stored values stay the starting depths.
		if(AddtionBoxZ==null){
			AddtionBoxZ=new float[TotalAddtionEffect.Length];
			for(int j=0;j<TotalAddtionEffect.Length;j++)
				AddtionBoxZ[j]=TotalAddtionEffect[j].transform.Find("Addtion_Effect_Speed_box").localPosition.z;
		}
		// Bonus slots past the number of TongAddtion entries are hidden and pushed to z -1000;
		// slots within it get "+value" and their stored depth back.
		for(int i=0;i<TotalAddtionEffect.Length;i++)
		if(i<addtion_len){
			TextMesh total_addtion_num =(TextMesh)TotalAddtionEffect[i].GetComponent("TextMesh") as TextMesh;
			total_addtion_num.text="+"+HxArray.getChildByIndex((Array)tongAddtion,i);
			TotalAddtionEffect[i].renderer.enabled=true;
			Transform addtion_box=TotalAddtionEffect[i].transform.Find("Addtion_Effect_Speed_box");
			addtion_box.localPosition=new Vector3(addtion_box.localPosition.x,addtion_box.localPosition.y,AddtionBoxZ[i]);
		}
		else{
			TotalAddtionEffect[i].renderer.enabled=false;
			float z_tmp=-1000;
			TotalAddtionEffect[i].transform.Find("Addtion_Effect_Speed_box").localPosition=new Vector3(TotalAddtionEffect[i].transform.Find("Addtion_Effect_Speed_box").localPosition.x,
																							TotalAddtionEffect[i].transform.Find("Addtion_Effect_Speed_box").localPosition.y,
																							z_tmp);
		}
	}
	
	// 成员信息初始化
	void tong_soul_member_info_init(object member_info_arr)
	{
		clear_member_list();	//清除列表
		
		int len=HxArray.getLength((Array)member_info_arr);
		// Page count is len/13 rounded up: 27 members give 3 pages, and 0 members give 0 pages.
		int tmp_page_num=(int)Mathf.Ceil(float.Parse(len.ToString())/float.Parse(EachPageInfoNum.ToString())); //超过每页条数需要分页面
		
		Page_Drag_New page_drag_scipt=(Page_Drag_New)DragObj.GetComponent("Page_Drag_New");
		page_drag_scipt.init_page_info(tmp_page_num,1,MemberInfoPageDis);
		
		int i=0;
		Vector3 tmp_start=MemberInfoStartPoint.transform.localPosition;
		Vector3 tmp_point=MemberInfoStartPoint.transform.localPosition;
		for(;i<len;i++){
			haxe.lang.DynamicObject member_info=(haxe.lang.DynamicObject)HxArray.getChildByIndex((Array)member_info_arr,i);
			form_member_info(member_info,tmp_point);
			// Rows are laid out in one column, each 0.25 higher in local y than the one before,
			// from the start point.
			tmp_point.y+=MemberInfoEachDis;
		}
	}
	
	void form_member_info(haxe.lang.DynamicObject member_info,Vector3 _pos)
	{
		// The row is first parented beside the start point, so _pos means the same local space. It
		// is then reparented to DragObj, where Unity keeps its world position, so it moves with
		// the drag.
		Transform tmp_info=(Transform)Instantiate(MemberInfo,_pos,Quaternion.identity);
		MemberList.Add(tmp_info.gameObject);
		tmp_info.parent=MemberInfoStartPoint.transform.parent;
		tmp_info.localPosition=_pos;
		tmp_info.parent=DragObj.transform;
		
		Transform MemberDuty=tmp_info.Find("Member_Duty");
		Transform MemberName=tmp_info.Find("Member_Name");
		Transform MemberExploit=tmp_info.Find("Member_Soul_Exploit");
		
		TextMesh tmp_text;
		
		tmp_text=(TextMesh)MemberDuty.GetComponent("TextMesh");
		// Adding "" turns each field into a string, and a null field shows as empty text.
		tmp_text.text=""+Reflect.field(member_info,"Duty");
		tmp_text=(TextMesh)MemberName.GetComponent("TextMesh");
		tmp_text.text=""+Reflect.field(member_info,"Name");
		tmp_text=(TextMesh)MemberExploit.GetComponent("TextMesh");
		tmp_text.text=""+Reflect.field(member_info,"SoulExploit");
	}

	public virtual void Main ()
	{
	}
}
