/*
 * Fills the charge-dart results window from the on_HxChargeDartAccount_Init notification and
 * handles only events named "Init". The EventParam holds two rank arrays, gangRank and userRank.
 * Their rows are written into numbered slots under RobBang_T and ActivityBang_T. Next come the
 * single gangObj and userObj rows for the two summary panels, and last the rewardTip string for
 * the coloured text. Awake also records the ClickLayer that is active when the window is created,
 * which ChargeDartAccounts_ShowCloseWin uses to raise and restore the layer.
 */
using UnityEngine;

[System.Serializable]
public class ChargeDartAccounts_Init : MonoBehaviour {
	
	public Transform RobBang_T;
	public Transform ActivityBang_T;
	public Transform GangObj_T;
	public Transform UserObj_T;
	public Transform colorfont_T;
	
	private TextMesh tempTextMesh;
	
	/// <summary>
	/// The layer in effect before this window opened. ChargeDartAccounts_ShowCloseWin reads it to
	/// set ClickLayer on Show and Hide.
	/// </summary>
	public int lastClickLayer;
	
	public ChargeDartAccounts_Init ()
	{
		
	}
	
	public virtual void Awake ()
	{
		NotificationCenter.DefaultCenter().AddObserver (this, "on_HxChargeDartAccount_Init");
		lastClickLayer = ClickLayer.NowClickLayer;
	}
	
	public virtual void on_HxChargeDartAccount_Init (Notification e)
	{
		// Every on_HxChargeDartAccount_Init post reaches this observer, so any other
		// EventThingsName is ignored.
		string thingsName = Reflect.field(e.data, "EventThingsName") as string;
		if (!(thingsName == "Init")) return;
		// param must be a DynamicObject holding gangRank, userRank, gangObj, userObj and
		// rewardTip. Each rank is an array of row arrays.
		haxe.lang.DynamicObject param = (haxe.lang.DynamicObject)Reflect.field(e.data, "EventParam");
		Array gangRank = (Array)Reflect.field(param, "gangRank");
		// Each row index needs a prepared child named "Rob_Bang_0" plus the index. The name is
		// built by plain concatenation, so index 3 finds Rob_Bang_03 and index 10 would look for
		// Rob_Bang_010.
		int gangCount = HxArray.getLength(gangRank);
		object gangRow = null;
		int index = 0;
		while (index < gangCount){
			gangRow = HxArray.getChildByIndex(
				gangRank, index);
			
			tempTextMesh = (TextMesh)
				RobBang_T.Find("Rob_Bang_0" + index + "/Rob_Bang_Sub_title_Top")
					.GetComponent(typeof(TextMesh));
			// Turns on the slot's lower background only for rows that have data. Unused slots keep
			// their state from the scene.
			RobBang_T.Find("Rob_Bang_0" + index + "/Task_Bg_Down").renderer.enabled = true;
			// The rank shown is one-based, so row index 0 displays "1".
			tempTextMesh.text = (index+1) + "";
			tempTextMesh = (TextMesh)
				RobBang_T.Find("Rob_Bang_0" + index + "/Rob_Bang_Sub_title_BangName")
					.GetComponent(typeof(TextMesh));
			// Column 2 of the row holds the name and column 5 the time. Appending "" turns a null
			// cell into an empty string, whereas ToString on a null cell throws.
			tempTextMesh.text = HxArray.getChildByIndex((Array)gangRow, 2) + "";
			
			tempTextMesh = (TextMesh)
				RobBang_T.Find("Rob_Bang_0" + index + "/Rob_Bang_Sub_title_Time")
					.GetComponent(typeof(TextMesh));
			tempTextMesh.text = HxArray.getChildByIndex((Array)gangRow, 5).ToString();
			index ++;
		}
		
		Array userRank = (Array)Reflect.field(param, "userRank");
		int userCount = HxArray.getLength(userRank);
		
		object userRow = null;
		int userIndex = 0;
		while (userIndex < userCount){
			userRow = HxArray.getChildByIndex(
				userRank, userIndex);
			
			tempTextMesh = (TextMesh)
				ActivityBang_T.Find("Activity_Bang_0" + userIndex + "/Activity_Bang_Sub_Title_Top")
					.GetComponent(typeof(TextMesh));
			ActivityBang_T.Find("Activity_Bang_0" + userIndex + "/Task_Bg_Down").renderer.enabled = true;
			tempTextMesh.text = (userIndex+1) + "";
			
			tempTextMesh = (TextMesh)
				ActivityBang_T.Find("Activity_Bang_0" + userIndex + "/Activity_Bang_Sub_Title_PlayerName")
					.GetComponent(typeof(TextMesh));
			// Cast to string, so column 2 of a user row must already be a string or null.
			tempTextMesh.text = (string)HxArray.getChildByIndex((Array)userRow, 2);
			
			tempTextMesh = (TextMesh)
				ActivityBang_T.Find("Activity_Bang_0" + userIndex + "/Activity_Bang_Sub_Title_Fix")
					.GetComponent(typeof(TextMesh));
			// Column 5 is shown with a percent sign, so a cell value of 35 displays as "35%".
			tempTextMesh.text = HxArray.getChildByIndex((Array)userRow, 5).ToString() + "%";
			userIndex ++;
		}
		
		// gangObj and userObj are single rows with the same column layout: 2 is the name, 3 feeds
		// the Protect value and 4 the Rob value.
		Array gangObj = (Array)Reflect.field(param, "gangObj");
		tempTextMesh = (TextMesh)
			GangObj_T.Find("GangObj_Sub_Name")
				.GetComponent(typeof(TextMesh));
		tempTextMesh.text = HxArray.getChildByIndex(gangObj, 2) + "";
		
		tempTextMesh = (TextMesh)
			GangObj_T.Find("GangObj_Sub_Protect_value")
				.GetComponent(typeof(TextMesh));
		tempTextMesh.text = HxArray.getChildByIndex(gangObj, 3).ToString();
		
		tempTextMesh = (TextMesh)
			GangObj_T.Find("GangObj_Sub_Rob_value")
				.GetComponent(typeof(TextMesh));
		tempTextMesh.text = HxArray.getChildByIndex(gangObj, 4).ToString();
		
		Array userObj = (Array)Reflect.field(param, "userObj");
		tempTextMesh = (TextMesh)
			UserObj_T.Find("UserObj_Sub_Name")
				.GetComponent(typeof(TextMesh));
		tempTextMesh.text = HxArray.getChildByIndex(userObj, 2) + "";
		
		tempTextMesh = (TextMesh)
			UserObj_T.Find("UserObj_Sub_Protect_value")
				.GetComponent(typeof(TextMesh));
		tempTextMesh.text = HxArray.getChildByIndex(userObj, 3).ToString();
		
		tempTextMesh = (TextMesh)
			UserObj_T.Find("UserObj_Sub_Rob_value")
				.GetComponent(typeof(TextMesh));
		tempTextMesh.text = HxArray.getChildByIndex(userObj, 4).ToString();
		
		object rewardTip = Reflect.field(param, "rewardTip");
		ColorTextMain colorText = (ColorTextMain)colorfont_T.GetComponent("ColorTextMain");
		// rewardTip must be a string or null for this cast.
		colorText.change_text((string)rewardTip);
	}
}
