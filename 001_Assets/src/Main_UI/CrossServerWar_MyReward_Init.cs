/*
 * Fills the reward list from each MyPrize reply: the old rows are cleared, each row gets its
 * title, rewards and claim button, and the loading spinner is hidden. The first reply also opens
 * the window and raises the click layer to 2. A lowercase hide notification closes it and drops
 * the layer back to 1.
 */
using System;
using UnityEngine;

//跨服战“我的奖励”窗口：1004_6 的答复（send_CrossWar_Click_Event 的 MyPrize：rewardinfo 每行 {id, race, rewards, status 0 可领 1 已领}）
//排成一行行（行的领取按钮 CrossServerWar_MyReward_Id 记下 id），第一次填好后显示；On_CrossServerWarMyRewardShowHide 的 hide 收起并销毁
[Serializable]
public class CrossServerWar_MyReward_Init : MonoBehaviour
{
public Transform rewardItem;
public Transform AllList;
public float itemWidth;
/// <summary>
/// Makes the show animation and the layer change happen on the first fill only; later replies just
/// redraw the rows.
/// </summary>
private bool isInited;

public virtual void Awake(){
  NotificationCenter.DefaultCenter().AddObserver(this, "send_CrossWar_Click_Event");
  NotificationCenter.DefaultCenter().AddObserver(this, "On_CrossServerWarMyRewardShowHide");
}

public virtual void send_CrossWar_Click_Event(Notification e){
  if(!Equals(Reflect.field(e.data, "EventThingsName"), "MyPrize")) return;
  Array rows = Reflect.field(Reflect.field(e.data, "EventParam"), "rewardinfo") as Array;
  // A reply without a rewardinfo array leaves the list and loading state untouched.
  if(rows == null) return;
  // Throws if the CrossServerWar(Clone) window or its data component is missing.
  CrossServerWar_Data data = (CrossServerWar_Data)GameObject.Find("CrossServerWar(Clone)").GetComponent(typeof(CrossServerWar_Data));
  // Destroy takes effect at frame end, so the old rows are still present while the new ones are
  // added.
  foreach(Transform child in AllList) Destroy(child.gameObject);
  for(int i = 0; i < HxArray.getLength(rows); i++){
    object row = HxArray.getChildByIndex(rows, i);
    Transform item = (Transform)Instantiate(rewardItem);
    item.parent = AllList;
    // Rows step along y by itemWidth: row 0 at 0, row 2 at 2 × itemWidth.
    item.localPosition = new Vector3(0, i * itemWidth, 0);
    ((TextMesh)item.Find("MyRewardItem_Title_Text").GetComponent(typeof(TextMesh))).text = data.race_type(Reflect.field(row, "race") + string.Empty);
    ((TextMesh)item.Find("MyRewardItem_Rewards_Text").GetComponent(typeof(TextMesh))).text = Reflect.field(row, "rewards") + string.Empty;
    Transform btn = item.Find("MyRewardItem_Recevie_Button");
    ((CrossServerWar_MyReward_Id)btn.GetComponent(typeof(CrossServerWar_MyReward_Id))).Id = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(row, "id"));
    // Any non-zero status counts as claimed.
    bool received = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(row, "status")) != 0;
    ((TextMesh)btn.GetComponent(typeof(TextMesh))).text = received ? "已领取" : "领取奖励";
    ((GuiButton)btn.GetComponent(typeof(GuiButton))).MyClickLayer = received ? 0 : 2;
  }
  // Sent only after a successful fill; the early returns above leave the spinner showing.
  data.showHideLoading("Hide");
  if(!isInited){
    isInited = true;
    ClickLayer.NowClickLayer = 2;
    animation.Play("Windows_Show");
  }
}

public virtual System.Collections.IEnumerator On_CrossServerWarMyRewardShowHide(Notification e){
  // Matches lowercase "hide" only; other names end the coroutine at once.
  if(!Equals(Reflect.field(e.data, "EventThingsName"), "hide")) yield break;
  animation.Play("Windows_Hide");
  yield return new WaitForSeconds(animation.clip.length);
  ClickLayer.NowClickLayer = 1;
  // Destroys this object right away, after the animation has finished.
  DestroyImmediate(gameObject);
}
}
