/*
 * Drives a confirmation popup whose text and select-box position depend on which action opened it.
 * A Show on on_MyServant_ExplainShowClose first fills the popup from the notification. It then
 * raises ClickLayer.NowClickLayer to 2 and plays the show animation. EventFrom is kept in WinName
 * and the relevant data in Info or PlayerName, which MyServant_Explain_Button reads when clicked.
 * Hide plays the hide animation, waits out the clip and lowers the click layer back to 1. Finally
 * it destroys the parent object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using haxe.lang;
using Boo.Lang.Runtime;

[Serializable]
public class MyServant_Explain : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Set only by the Release and Press cases. Other cases leave the previous value.
	/// </summary>
	public DynamicObject Info;
	/// <summary>
	/// Copied from EventFrom. MyServant_Explain_Button uses it to decide what a confirm click
	/// sends.
	/// </summary>
	public string WinName;
	/// <summary>
	/// Set only by the GripServant case, from EventParam.
	/// </summary>
	public string PlayerName;
	
	public virtual void  Awake (){
		NotificationCenter.DefaultCenter().AddObserver(this, "on_MyServant_ExplainShowClose");
	}
	
	public virtual IEnumerator  on_MyServant_ExplainShowClose ( Notification e  ){
		object _event = Reflect.field(e.data, "EventThingsName");
		if (RuntimeServices.EqualityOperator(_event, "Show")){
			// Init runs before the animation starts, so the text is already in place when the
			// popup appears.
			this.on_MyServant_ExplainInit(e);
			ClickLayer.NowClickLayer = 2;
			animation.Play("Windows_Show");
		}
		else{
			if (RuntimeServices.EqualityOperator(_event, "Hide")){
				animation.Play("Windows_Hide");
				yield return new UnityEngine.WaitForSeconds(animation.clip.length);
				ClickLayer.NowClickLayer = 1;
				// The parent object is destroyed, so the whole popup goes, not just this script's
				// object. Destroy is deferred to the end of the frame.
				UnityEngine.Object.Destroy(this.transform.parent.gameObject);
			}
		}
	}
	
	public virtual void  on_MyServant_ExplainInit ( Notification e  ){
		// The value compared below: Release, Press or GripServant. Any other value changes no text
		// or layout.
		this.WinName = (string)Reflect.field(e.data, "EventFrom");
		ColorTextMain text = (ColorTextMain)this.transform.Find("MyServant_Explain_Text").GetComponent("ColorTextMain");
		string nameStr = null;
		string gesteStr = null;
		int buttonPrice = default(int);
		if (this.WinName == "Release"){
			this.Info = (DynamicObject)Reflect.field(e.data, "EventParam");
			// Release and Press put the select box at local x -100; GripServant puts it at 0.
			int selectBoxX = -100;
			UnityEngine.Vector3 selectBoxPos = this.transform.Find("MyServant_Explain_SelectBox").transform.localPosition;
			selectBoxPos.x = selectBoxX;
			this.transform.Find("MyServant_Explain_SelectBox").transform.localPosition = selectBoxPos;
			nameStr = (string)Reflect.field(this.Info, "name");
			gesteStr = Std.@string(Reflect.field(this.Info, "geste"));
			// Release asks the player to confirm releasing the named servant and states the
			// prestige (geste) to be gained. The same string goes to Text and to change_text.
			text.Text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("<s:0.042><c:ffffff>你实在太仁慈了，确定要将<c:00ff00>[", nameStr), "]<c:ffffff>释放吗？<n>当前可获得"), gesteStr), "声望。");
			text.change_text(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("<s:0.042><c:ffffff>你实在太仁慈了，确定要将<c:00ff00>[", nameStr), "]<c:ffffff>释放吗？<n>当前可获得"), gesteStr), "声望。"));
		}
		else{
			if (this.WinName == "Press"){
				// For Press, EventParam wraps the servant under myServantObj and also carries
				// Count.
				this.Info = (DynamicObject)Reflect.field(Reflect.field(e.data, "EventParam"), "myServantObj");
				nameStr = (string)Reflect.field(this.Info, "name");
				int pressCount = RuntimeServices.UnboxInt32(Reflect.field(Reflect.field(e.data, "EventParam"), "Count"));
				int selectBoxX = -100;
				UnityEngine.Vector3 selectBoxPos = this.transform.Find("MyServant_Explain_SelectBox").transform.localPosition;
				selectBoxPos.x = selectBoxX;
				this.transform.Find("MyServant_Explain_SelectBox").transform.localPosition = selectBoxPos;
				// Each earlier press raises the price by 25 diamonds: Count 0 costs 50, Count 2
				// costs 50 + 2 × 25 = 100.
				buttonPrice = 50 + pressCount * 25;
				// The Press text names the servant and the diamond cost. It also warns that the
				// servant is released automatically afterwards.
				text.Text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("<s:0.042><c:ffffff>抽干仆人<c:00ff00>[", nameStr), "]<c:ffffff>立刻获得大量声望，你确定抽干他？抽干他需要花费"), buttonPrice), "钻石。<n>压榨仆人后<c:00ff00>["), nameStr), "]<c:ffffff>会被自动释放。");
				text.change_text(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("<s:0.042><c:ffffff>抽干仆人<c:00ff00>[", nameStr), "]<c:ffffff>立刻获得大量声望，你确定抽干他？抽干他需要花费"), buttonPrice), "钻石。<n>压榨仆人后<c:00ff00>["), nameStr), "]<c:ffffff>会被自动释放。"));
			}
			else{
				if (this.WinName == "GripServant"){
					// EventParam is a plain player name string in this case.
					this.PlayerName = (string)Reflect.field(e.data, "EventParam");
					int selectBoxX = 0;
					UnityEngine.Vector3 selectBoxPos = this.transform.Find("MyServant_Explain_SelectBox").transform.localPosition;
					selectBoxPos.x = selectBoxX;
					this.transform.Find("MyServant_Explain_SelectBox").transform.localPosition = selectBoxPos;
					// The GripServant text says each grab costs 50 diamonds whether or not it
					// succeeds.
					text.Text = "<s:0.042><c:ffffff>点抓一次不论成功与否，均消耗50钻石。";
					text.change_text("<s:0.042><c:ffffff>点抓一次不论成功与否，均消耗50钻石。");
				}
			}
		}
	}
	
	public virtual void  Main (){}
}
