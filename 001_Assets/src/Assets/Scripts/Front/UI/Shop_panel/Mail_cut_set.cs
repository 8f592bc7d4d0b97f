/*
 * Builds and fills a scrolling list of mail rows. HxMail_Create_all_Mail clones the Mail_message
 * prefab into AllMail, stacks the rows in pages of seven above StartPoint, and tells the
 * Page_Drag_H on Mail_cut_bg how many pages exist. HxMailAccept_Num then writes one mail's fields
 * into a row's four text meshes, its colour and its button parameters, or blanks the row. The
 * select methods later find a row by the mail Index stored in its Mail_button_frame component.
 * Child parts are shown by setting their local y and hidden by moving them to world y -20, so
 * every show call passes its own y back in.
 */
using UnityEngine;
using System.Collections;
using haxe.lang;
using Boo.Lang;
using Boo.Lang.Runtime;

[System.Serializable]
public class Mail_cut_set : MonoBehaviour {
	
	    /// <summary>
	    /// Row transforms in creation order, with row i named Mail_message + i; every other method
	    /// indexes into it, so Awake must have created it first.
	    /// </summary>
	    ArrayList AllMail;
	    public Transform Mail_message = null;
	    public Transform StartPoint = null;
	    ArrayList isread = new ArrayList();
	    static	float  V_length = 7.078125F;
	    static	float  H_length = 0.38F;
	    /// <summary>
	    /// Seven rows of 0.38 add up to exactly 2.66, so each page's block of rows meets the next
	    /// page's with no gap or overlap.
	    /// </summary>
	    static	 float  page_length = 2.66F;
	    static int page_has_num = 7;
	
	    Common_Param_function my_Common;
	    /// <summary>
	    /// Mirrors AllMail.Count after each create and delete.
	    /// </summary>
	    public int arry_count = 0; 
	    /// <summary>
	    /// Upper bound for the Index searches; this class leaves it at zero, so it has to be set
	    /// from outside for any row to match.
	    /// </summary>
	    public int mail_length = 0;
	
	/// <summary>
	/// Must run before the other methods, since they all use the list and the shared colour lookup.
	/// </summary>
	public virtual void  Awake(){
		AllMail = new ArrayList();
	    my_Common = Common_Param_function.Instance();  // 获得实例
	}
	
	public virtual void Set_page_num(int nowNUm,int allNum){
		 // Looks the pager up by object name on each call; the total page count goes in before the
		 // current page.
		 Page_Drag_H now_reset = (Page_Drag_H)GameObject.Find("Mail_cut_bg").GetComponent("Page_Drag_H");
		 now_reset.init_page_info(allNum,nowNUm,page_length);
	}
	
	public virtual void HxMail_Create_all_Mail(int all_num) {
	    int i = 0;
        // Zero means refresh: pad the list to one full page of seven rows and report a single
        // page.
        if (all_num == 0) {  //说明要刷新 消息列表 不增加消息数量
			all_num = page_has_num;
			Set_page_num(1,1);
		}else{
			// Pages round up: 15 mails give 15/7 + 1 = 3 pages, while 14 give exactly 2.
			if(all_num%page_has_num != 0){
	    		Set_page_num(1,(all_num/page_has_num + 1));
			}else{
				Set_page_num(1,all_num/page_has_num);
			}
		}
	    // Starts at the current count, so only missing rows are made; an all_num below the
	    // existing count creates nothing and removes nothing.
	    for (i = AllMail.Count ; i < all_num; i++){
	        Vector3 post;
	        post = new Vector3();
	        post.x = StartPoint.transform.position.x;
	        // Row 9 is row 2 of page 1: y = start + 2.66 + 2 × 0.38 = start + 3.42, so rows and
	        // pages both grow upward from StartPoint.
	        post.y = StartPoint.transform.position.y + (i/page_has_num)*page_length  +   (i%page_has_num) * H_length;
	        post.z = StartPoint.transform.position.z;
	        Transform temp_mail = Instantiate(Mail_message,post,Quaternion.identity) as Transform;
	        temp_mail.parent = gameObject.transform;
	        temp_mail.gameObject.name = ("Mail_message" + i);
	        AllMail.Add(temp_mail);
	    }	
	    arry_count = AllMail.Count;
	}
	
	/// <summary>
	/// num is a row index, not a mail Index; all four text meshes get the same material from the
	/// shared colour lookup.
	/// </summary>
	public virtual void Hx_mail_txt_color(int num,string color){
		Transform temp_mail = AllMail[num] as Transform;
		
		((MeshRenderer)((Component)temp_mail.FindChild("Mail_message_txt_1")).GetComponent(typeof(MeshRenderer))).renderer.material = my_Common.get_text_color(color);
		((MeshRenderer)((Component)temp_mail.FindChild("Mail_message_txt_2")).GetComponent(typeof(MeshRenderer))).renderer.material = my_Common.get_text_color(color);
		((MeshRenderer)((Component)temp_mail.FindChild("Mail_message_txt_3")).GetComponent(typeof(MeshRenderer))).renderer.material = my_Common.get_text_color(color);
		((MeshRenderer)((Component)temp_mail.FindChild("Mail_message_txt_4")).GetComponent(typeof(MeshRenderer))).renderer.material = my_Common.get_text_color(color);
	}
	
		/** ////// 每个信件的当前相关   ************/
	public virtual void HxMailAccept_Num(int num,DynamicObject _v,bool flag) {
		TextMesh now_text = null;
		Transform temp_mail = AllMail[num] as Transform;
		Mail_Message_Button_Down_RT now_object = null;  //每个邮件的回调根物体
		// flag true fills the row from _v; false blanks the texts and clears the stored Index.
		if(flag == true){
			// A read mail hides the Mail_button_Mail mark; an unread one shows it at its local y.
			hide_mail_mark(num,"Mail_button_Mail",RuntimeServices.UnboxBoolean(Reflect.field(_v,"Read")),0.1617364F);   //直接使用邮件
			
		    now_text = (TextMesh)((Component)temp_mail.FindChild("Mail_message_txt_1")).GetComponent(typeof(TextMesh));

			if(RuntimeServices.ToBool(Reflect.field(_v,"Type"))){
				now_text.text = ("" + Reflect.field(_v,"Type"));
			}else{
				now_text.text = "";
			}
			
		    now_text = (TextMesh)((Component)temp_mail.FindChild("Mail_message_txt_2")).GetComponent(typeof(TextMesh));
			if(RuntimeServices.ToBool(Reflect.field(_v,"Theme"))){
				object x = Reflect.field(_v,"Theme");
				if ((!(x is string))) { x = RuntimeServices.Coerce(x, typeof(string)); }
				
				// Longer themes are cut to ten characters, so "abcdefghijkl" shows "abcdefghij";
				// exactly ten characters pass unchanged.
				if(((string) x).Length >= 10){
					now_text.text = ("" + ((string) x).Substring(0, 10));
				}else{
					now_text.text = ("" + x);
				}
				
			}else{
				now_text.text = "";
			}
			now_text = (TextMesh)((Component)temp_mail.FindChild("Mail_message_txt_3")).GetComponent(typeof(TextMesh));
			if(RuntimeServices.ToBool(Reflect.field(_v,"Sender"))){
				now_text.text = ("" + Reflect.field(_v,"Sender"));
			}else{
				now_text.text = "";
			}
			now_text = (TextMesh)((Component)temp_mail.FindChild("Mail_message_txt_4")).GetComponent(typeof(TextMesh));
			if(RuntimeServices.ToBool(Reflect.field(_v,"Time"))){
				object x = Reflect.field(_v,"Time");
				if ((!(x is string))) { x = RuntimeServices.Coerce(x, typeof(string)); }

				// Time must be a numeric string, because double.Parse throws on anything else.
				now_text.text = ("" + HxDate.time_to_string_e8(double.Parse((string)x)));
			}else{
				now_text.text = "";
			}
			
			object color = Reflect.field(_v,"Color");
			if ((!(color is string))) { color = RuntimeServices.Coerce(color, typeof(string)); }
			Hx_mail_txt_color(num,(string)color);
			
		    
		    now_object = ((Mail_Message_Button_Down_RT)((Component)temp_mail.FindChild("Mail_button_frame")).GetComponent("Mail_Message_Button_Down_RT"));
			// Both the frame and its inner button carry the mail Index, which the two Index
			// searches below match against.
			now_object.set_Param(RuntimeServices.UnboxInt32(Reflect.field(_v,"Index")));
			now_object = ((Mail_Message_Button_Down_RT)((Component)temp_mail.FindChild("Mail_message_button").FindChild("Button")).GetComponent("Mail_Message_Button_Down_RT"));
			now_object.set_Param(RuntimeServices.UnboxInt32(Reflect.field(_v,"Index")));
			
			
		    HxMailSelectFrame(num,"Mail_button_frame",true,0.2163669F);  //直接使用邮件
		    HxMailSelectFrame(num,"Mail_message_button",true,0.2209667F);  //直接使用邮件
		    
		    HxMailSelectFrame(num,"Mail_line_up",true,0.08391881F);  //直接使用邮件
		    
		}else{
		    // 不做 is read check
			
			HxMailSelectFrame(num,"Mail_button_Mail",false,0.1617364F);  //直接使用邮件
			
		    now_text = (TextMesh)((Component)temp_mail.FindChild("Mail_message_txt_1")).GetComponent(typeof(TextMesh));
			now_text.text = "";
		    now_text = (TextMesh)((Component)temp_mail.FindChild("Mail_message_txt_2")).GetComponent(typeof(TextMesh));
			now_text.text = "";
		    now_text = (TextMesh)((Component)temp_mail.FindChild("Mail_message_txt_3")).GetComponent(typeof(TextMesh));
			now_text.text = "";
		    now_text = (TextMesh)((Component)temp_mail.FindChild("Mail_message_txt_4")).GetComponent(typeof(TextMesh));
			now_text.text = "";
			
			
		    now_object = ((Mail_Message_Button_Down_RT)((Component)temp_mail.FindChild("Mail_button_frame")).GetComponent("Mail_Message_Button_Down_RT"));
			// -1 marks the row as empty for the Index searches.
			now_object.set_Param(-1);
			now_object = ((Mail_Message_Button_Down_RT)((Component)temp_mail.FindChild("Mail_message_button").FindChild("Button")).GetComponent("Mail_Message_Button_Down_RT"));
			now_object.set_Param(-1);
								

			HxMailSelectFrame(num,"Mail_button_frame",false,0.2163669F);  //直接使用邮件
			HxMailSelectFrame(num,"Mail_message_button",false,0.2209667F);  //直接使用邮件
	    }
				
		// The select highlight is hidden for every row, whether filled or blank.
		HxMailSelectFrame(num,"Mail_button_select",false,0.2163669F);  //直接使用邮件	     
	}
	
	public virtual void HxMailSelecty_All(int num,string name_s,bool flag,float y) {
		// num is a count: rows 0 to num-1 are updated, so it must not exceed AllMail.Count.
		for (int i = 0; i < num; i++){
			HxMailSelectFrame(i,name_s,flag,y);
		}
	}
	
	public virtual void HxMailSelectFrame(int num,string name_s,bool flag,float y) {
		Transform temp_mail = AllMail[num] as Transform;
		Transform temp_item = temp_mail.FindChild(name_s);
		// Hiding writes the world y, so the local y is lost and a later show has to supply it
		// again.
		if(flag == true){
		    Vector3 local_pos = temp_item.localPosition;
		    local_pos.y = y;
		    temp_item.localPosition = local_pos;
		    
		}else{
		    Vector3 world_pos = temp_item.position;
		    world_pos.y = -20F;
		    temp_item.position = world_pos;
		}
	}
	
	public virtual void HxMailSelectFrame_select(int num,string name_s,bool flag, float y) {
		// num here is a mail Index, not a row; if none of the first mail_length rows holds it,
		// nothing changes.
		int mail_num = -1;
		// mail_length must not exceed AllMail.Count, or the indexing throws.
		for (int i = 0; i < mail_length; i++){
			Transform temp_mail = AllMail[i] as Transform;
			Mail_Message_Button_Down_RT now_listen = ((Mail_Message_Button_Down_RT)((Component)temp_mail.FindChild("Mail_button_frame")).GetComponent("Mail_Message_Button_Down_RT"));
			if (num == now_listen.get_param()){
				mail_num = i;
				break;
			}
		}
		if (mail_num >= 0){
			Transform temp_mail = AllMail[mail_num] as Transform;
			Transform temp_item = temp_mail.FindChild(name_s);
	
			if(flag == true){
			    Vector3 local_pos = temp_item.localPosition;
			    local_pos.y = y;
			    temp_item.localPosition = local_pos;
			    
			}else{
			    Vector3 world_pos = temp_item.position;
			    world_pos.y = -20F;
			    temp_item.position = world_pos;
			}
		}
	}
	

		/** ////// 每个信件的当前相关   ************/
	public virtual void HxMailSelectFrame_mailindex(DynamicObject _v) {
		// Finds the row for the mail's Index the same way HxMailSelectFrame_select does.
		int mail_num = RuntimeServices.UnboxInt32(Reflect.field(_v,"Index"));
		int num = -1 ;
		
		for (int i = 0; i < mail_length; i++){
			Transform temp_mail = AllMail[i] as Transform;
			Mail_Message_Button_Down_RT now_listen = ((Mail_Message_Button_Down_RT)((Component)temp_mail.FindChild("Mail_button_frame")).GetComponent("Mail_Message_Button_Down_RT"));
			if (mail_num == now_listen.get_param()){
				num = i;
				break;
			}
		}
		
		// A truthy Read value is turned into a string and used as the colour key for the row's
		// text.
		if(RuntimeServices.ToBool(Reflect.field(_v,"Read"))){
			object read = Reflect.field(_v,"Read");
			if ((!(read is string))) { read = RuntimeServices.Coerce(read, typeof(string)); }
			Hx_mail_txt_color(num,(string)read);
		}
		// Only a Reward equal to false moves the mark, and passing that false as the flag hides
		// it.
		if(RuntimeServices.EqualityOperator(Reflect.field(_v,"Reward"), false)){
			HxMailSelectFrame(num,"Mail_button_Mail",RuntimeServices.UnboxBoolean(Reflect.field(_v,"Reward")),0.1617364F);
		}
	}
	
	
	public virtual void Deleate_AllMail() {
		Transform aMail = null;
		for (int i = 0; i < AllMail.Count ; i++){
			aMail = AllMail[i] as Transform;
			// Destroys at once rather than at the end of the frame.
			DestroyImmediate(aMail.gameObject);
		}
		// Emptying the list makes the next create start again from row 0.
		AllMail.Clear();
		arry_count = 0;
	}
	
	
	/// <summary>
	/// Inverse of HxMailSelectFrame: true hides the child and false shows it at local y, matching a
	/// Read flag where read means hidden.
	/// </summary>
	public virtual void hide_mail_mark(int num,string name_s,bool flag,float y) {  //隐藏mark
		Transform temp_mail = AllMail[num] as Transform;
		Transform temp_item = temp_mail.FindChild(name_s);
		if(flag == false){
		    Vector3 local_pos = temp_item.localPosition;
		    local_pos.y = y;
		    temp_item.localPosition = local_pos;
		}else{
		    Vector3 world_pos = temp_item.position;
		    world_pos.y = -20F;
		    temp_item.position = world_pos;
		}
	}
	
	
	public virtual void  Main(){}
}
