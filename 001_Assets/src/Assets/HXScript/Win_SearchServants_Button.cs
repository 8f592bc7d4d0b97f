/*
 * Handles the search window's Search and GripServant buttons, using the text of the nameText
 * object as the target player name. Search posts a send_Click_Event unless the name is empty, in
 * which case it posts a notice instead. GripServant checks the saved Tip from the confirmation
 * popup. If Tip is true it sends the grab request at once. Otherwise it instantiates the
 * MyServant_Explain popup and posts Show with EventFrom GripServant, so the popup shows the grab
 * cost. Other ButtonName values post nothing.
 */
using System;
using haxe.lang;
using Boo.Lang.Runtime;

[Serializable]
public class SearchServants_Button : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform MyServant_Explain;
	public string ButtonName;
	public UnityEngine.GameObject nameText;
	private UnityEngine.TextMesh nameTextMesh;
	private string EventParam;
	
	public virtual void  on_release (){
		DynamicObject data = new DynamicObject();
		Reflect.setField(data, "EventType", "click");
		Reflect.setField(data, "EventNode", "Grip");
		this.nameTextMesh = ((UnityEngine.TextMesh)this.nameText.GetComponent(typeof(UnityEngine.TextMesh)));
		// The name is captured once here and used as EventParam by every branch.
		this.EventParam = this.nameTextMesh.text;
		if (RuntimeServices.EqualityOperator(this.ButtonName, "Search")){
			// Only an exactly empty string is rejected; whitespace-only names are sent.
			if (RuntimeServices.EqualityOperator(this.nameTextMesh.text, string.Empty)){
				string _str = "<s:0.042><c:ffff00>输入玩家名字不能为空！";
				this.showNoticeMsg(_str);
			}
			else{
				Reflect.setField(data, "EventThingsName", this.ButtonName);
				Reflect.setField(data, "EventParam", this.EventParam);
				NotificationCenter.DefaultCenter().PostNotification(this, "send_Click_Event", data);
			}
		}
		else{
			if (RuntimeServices.EqualityOperator(this.ButtonName, "GripServant")){
				// No saved data yet, which is the case before any GripServant confirm, is treated
				// the same as Tip being false.
				DynamicObject tipData = ((DynamicObject)HxCreate.GetData(WIN_ID.WIN_ID_MyServant_Explain));
				bool _Tip = default(bool);
				if (tipData != null){
					_Tip = RuntimeServices.UnboxBoolean(Reflect.field(tipData, "Tip"));
					if (_Tip){
						Reflect.setField(data, "EventThingsName", this.ButtonName);
						Reflect.setField(data, "EventParam", this.EventParam);
						NotificationCenter.DefaultCenter().PostNotification(this, "send_Click_Event", data);
					}
					else{
						// The popup is created before Show is posted. Its Awake runs during
						// Instantiate and registers the observer, so the new instance receives
						// this Show.
						UnityEngine.Object.Instantiate(this.MyServant_Explain);
						// MyServant_Explain reads EventFrom as its WinName, which selects the
						// GripServant text and select-box position.
						Reflect.setField(data, "EventFrom", "GripServant");
						Reflect.setField(data, "EventThingsName", "Show");
						Reflect.setField(data, "EventParam", this.EventParam);
						NotificationCenter.DefaultCenter().PostNotification(this, "on_MyServant_ExplainShowClose", data);
					}
				}
				else{
					UnityEngine.Object.Instantiate(this.MyServant_Explain);
					Reflect.setField(data, "EventFrom", "GripServant");
					Reflect.setField(data, "EventThingsName", "Show");
					Reflect.setField(data, "EventParam", this.EventParam);
					NotificationCenter.DefaultCenter().PostNotification(this, "on_MyServant_ExplainShowClose", data);
				}
			}
		}
	}
	
	/// <summary>
	/// Sends the message through the notice channel: on_event_out with node Notice_Send, from
	/// HxNoticeCommon, as a Msg event.
	/// </summary>
	public virtual void  showNoticeMsg ( string _str  ){
		DynamicObject data = new DynamicObject();
		Reflect.setField(data, "EventType", "click");
		Reflect.setField(data, "EventNode", "Notice_Send");
		Reflect.setField(data, "EventFrom", "HxNoticeCommon");
		Reflect.setField(data, "EventThingsName", "Msg");
		Reflect.setField(data, "EventParam", _str);
		NotificationCenter.DefaultCenter().PostNotification(this, "on_event_out", data);
	}
	
	public virtual void  Main (){}
}
