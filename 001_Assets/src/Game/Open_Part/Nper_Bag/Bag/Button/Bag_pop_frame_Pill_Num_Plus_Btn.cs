/*
 * Adds one to the pill count kept on the pop frame's Bag_pop_frame_show_close component, caps it
 * at that component's pillMaxNum and shows the result in a TextMesh. on_release looks the
 * component up each time before calling pill_count, so pill_count cannot run on its own first.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;


[Serializable]
public class Bag_pop_frame_Pill_Num_Plus_Btn: MonoBehaviour
{
	/// <summary>
	/// 数量加1按钮.
	/// </summary>
	public int num = 0;
	public string textName;
	public Transform bag_pop_frame_T = null;
	public Transform Bag_pop_frame_pill_num_text_T = null;
	Bag_pop_frame_show_close bag_pop_frame_Obj = null;

	public virtual void on_release() 
	{
		bag_pop_frame_Obj = (Bag_pop_frame_show_close)bag_pop_frame_T.GetComponent("Bag_pop_frame_show_close");
		pill_count();
	}

	public virtual void pill_count()
	{
		bag_pop_frame_Obj.nums = bag_pop_frame_Obj.nums + 1;
		// The clamp runs after the increment: with nums 5 and pillMaxNum 5 the value goes to 6 and
		// is set back to 5.
		if(bag_pop_frame_Obj.nums >= bag_pop_frame_Obj.pillMaxNum)
			bag_pop_frame_Obj.nums = bag_pop_frame_Obj.pillMaxNum;
		// Adding an empty string turns the integer count into the text that is displayed.
		set_gameobject_text_contents(Bag_pop_frame_pill_num_text_T, RuntimeServices.op_Addition(bag_pop_frame_Obj.nums,(String.Empty)));
	}
	
	public virtual void set_gameobject_text_contents(Transform name_s, string text_s) 
	{
		TextMesh Button_Text = null;
		Button_Text = (TextMesh)name_s.GetComponent(typeof(TextMesh));
		Button_Text.text = text_s;
	}

	public virtual void Main() 
	{
	}
}
