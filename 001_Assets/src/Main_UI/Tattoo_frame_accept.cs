/*
 * Drives Cut_set from two notifications. TattooInit builds the pages and fills every slot, using
 * real entries for the first count slots and the Empty template for the rest; Select and ChangeExp
 * pass selection and frame toggles on to Cut_set. Show records the id of the window that opened
 * the bag. Hide animates out, deletes the tattoos, restores the turntable when the bag was opened
 * from window 14, and then destroys the parent.
 */
using System;
using UnityEngine;
using haxe.lang;

//纹章背包（Tattoo_frame）：逻辑发来的纹章页（TattooInit）、转化时选中的纹章（Select）和选框（ChangeExp），显示与关闭；
//windows_id：打开它的窗口（14 纹章转盘：关闭时回到转盘）
[Serializable]
public class Tattoo_frame_accept : MonoBehaviour
{
public int windows_id = -1;
public Tatoo_frame_cut_set Cut_set;
private int count;

public virtual void Awake(){
  NotificationCenter.DefaultCenter().AddObserver(this, "on_HxTattooFrameAccept");
  NotificationCenter.DefaultCenter().AddObserver(this, "on_HxTattooFrameShowClose");
}

public virtual void on_HxTattooFrameAccept(Notification e){
  object name = Reflect.field(e.data, "EventThingsName");
  object p = Reflect.field(e.data, "EventParam");
  if("TattooInit".Equals(name)){
    Array list = (Array)Reflect.field(p, "Tattoo");
    // count is kept for ChangeExp, which toggles frames only over the real tattoos.
    count = list.length;
    Cut_set.HxTattooFrame_Create_all_Prop(Convert.ToInt32(Reflect.field(p, "Pages")));
    for(int i = 0; i < Cut_set.arry_count; i++)
      Cut_set.HxTattooFrame_ALL_Trun(i, (DynamicObject)list[i], (DynamicObject)Reflect.field(p, "Empty"), i < count);
  }
  else if("Select".Equals(name)) Cut_set.HxTattooFrameAccept_select((DynamicObject)p);
  else if("ChangeExp".Equals(name)){
    Cut_set.HxTattooSelectFrame_All(count, "Tattoo_Pic_frame", (bool)p);
    // Turning frames off also clears the selection marks; turning them on leaves the marks as they
    // are.
    if(!(bool)p) Cut_set.HxTattooSelectFrame_All(count, "Tattoo_Pic_Select", false);
  }
}

//关闭：关闭按钮的点击做完后（下一帧）再删掉纹章背包
public virtual System.Collections.IEnumerator on_HxTattooFrameShowClose(Notification e){
  object name = Reflect.field(e.data, "EventThingsName");
  if("Show".Equals(name)){
    ClickLayer.NowClickLayer = 1;
    object id = Reflect.field(Reflect.field(e.data, "EventParam"), "WinId");
    // A missing WinId resets the id to -1, so a later close does not restore the turntable.
    windows_id = id == null ? -1 : Convert.ToInt32(id);
  }
  else if("Hide".Equals(name)){
    animation.Play("Windows_Hide");
    // Waits for the length of the Windows_Hide clip itself, so the tattoos are deleted only after
    // the hide animation ends.
    yield return new WaitForSeconds(animation["Windows_Hide"].clip.length);
    Cut_set.Deleate_AllTattoo();
    if(windows_id == 14){
      //回到纹章转盘
      ClickLayer.NowClickLayer = 1;
      Und3WindowId.SetId(Und3WindowId.Get_WIN_id(), 14);
      Transform turn = GameObject.Find("Tattoo_turn(Clone)").transform;
      Vector3 pos = turn.position;
      // Sets the turntable's height back to 0, keeping its x and z.
      pos.y = 0;
      turn.position = pos;
      turn.Find("Tattoo_turn/Tattoo_turn_fuwen_effect").renderer.enabled = true;
    }
    // DestroyImmediate removes the parent at once, after the tattoo items have already been
    // deleted.
    UnityEngine.Object.DestroyImmediate(transform.parent.gameObject);
  }
}
}
