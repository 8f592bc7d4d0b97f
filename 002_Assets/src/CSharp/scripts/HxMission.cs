/*
 * Drives the daily-mission and task-reward windows and passes events between their UI and the
 * shared HxTaskList. instance() lazily builds one HxMission and runs init(), which binds taskList.
 * MenuOpen and TaskRewardOpen register a Store loading hold and ask HxCreate for a window;
 * UICreated later releases that hold and sends the window's Init and Show events. event_in routes
 * incoming UI events to taskList calls. dailyMissionOut and missionOut build event objects and
 * pass them to root's event_out through a dynamic call, and root is assigned only through the
 * dynamic field setters in the shown code.
 */
using System;
using System.Runtime.CompilerServices;

public class HxMission : global::haxe.lang.HxObject {
	
	/// <summary>
	/// Assigns mark codes 1 to 5, which dailyMissionOut compares against; its marks 6 and 7 are
	/// written as literals and have no named field.
	/// </summary>
	static HxMission(){
		global::HxMission.DAILY_INIT = 1;
		global::HxMission.DAILY_SHOW = 2;
		global::HxMission.DAILY_HIDE = 3;
		global::HxMission.DAILY_SELECT = 4;
		global::HxMission.GAIN_REWARD = 5;
	}

	
	/// <summary>
	/// __hx_ctor has an empty body, so taskList and root stay null until init() or a field setter
	/// assigns them.
	/// </summary>
	public HxMission()
	{
		global::HxMission.__hx_ctor(this);
	}

	
	/// <summary>
	/// Skips __hx_ctor entirely; __hx_createEmpty builds instances through this overload.
	/// </summary>
	public HxMission(global::haxe.lang.EmptyObject empty)
	{
	}

	
	public static  void __hx_ctor(global::HxMission __temp_me217)
	{
	}

	
	/// <summary>
	/// The first call creates the object and runs init() before returning it, so every later caller
	/// gets the same instance with taskList already bound.
	/// </summary>
	public static  global::HxMission instance()
	{
		if (( global::HxMission.m_instance == default(global::HxMission) )) {
			global::HxMission.m_instance = new global::HxMission();
			global::HxMission.m_instance.init();
		}
		
		return global::HxMission.m_instance;
	}

	
	public static new object __hx_createEmpty()
	{
		return new global::HxMission(global::haxe.lang.EmptyObject.EMPTY);
	}

	
	/// <summary>
	/// The arr argument is ignored; the result matches a plain new HxMission().
	/// </summary>
	public static new object __hx_create(global::Array arr)
	{
		return new global::HxMission();
	}

	
	/// <summary>
	/// Opens the window only when CheckOpen passes for TYPE_EVERYDAY and taskdailyOpen is set. The
	/// Store loading registered here is released in UICreated once the WIN_Daily window reports
	/// back. When CheckOpen passes but the flag is off, activityOut(3) runs and notice text 41 is
	/// shown. When CheckOpen fails, only activityOut(3) runs.
	/// </summary>
	public virtual  void MenuOpen()
	{
		if (global::HxMainMenu.CheckOpen(HxMainMenu.TYPE_EVERYDAY, default(global::haxe.lang.Null<bool>), default(global::haxe.lang.Null<int>))) {
			if (global::HxMainMenu.taskdailyOpen) {
				global::HxLoading.Register(global::HxLoading.Store, default(global::haxe.lang.Null<bool>));
				// The object slot carries this, and the double slot carries the window id under
				// the same hash that UICreated reads as "WinId".
				object createParams = new global::haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{global::HxWinIds.WIN_Daily}));
				global::HxCreate.Create(createParams, default(global::haxe.lang.Null<bool>));
			}
			else {
				global::HxActivity.instance().activityOut(3, default(object));
				global::HxMessageManager.Notice(global::HxTEXT.OneString(41), default(object));
			}
			
		}
		else {
			global::HxActivity.instance().activityOut(3, default(object));
		}
		
	}

	
	/// <summary>
	/// Works like MenuOpen without any open check. param travels in the create object under the
	/// hash that UICreated reads back as "Param", and from there it reaches missionOut(3).
	/// </summary>
	public virtual  void TaskRewardOpen(object param)
	{
		global::HxLoading.Register(global::HxLoading.Store, default(global::haxe.lang.Null<bool>));
		object createParams = new global::haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238, 1350758509}), new global::Array<object>(new object[]{this, param}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{global::HxWinIds.WIN_TaskReward}));
		global::HxCreate.Create(createParams, default(global::haxe.lang.Null<bool>));
	}

	
	/// <summary>
	/// Callback for a finished window, chosen by the WinId field of Mark. For WIN_Daily, the Init
	/// event carrying taskList.initDailyMission()'s result goes out first, then the loading hold is
	/// released, and then Show is sent. Any other WinId is ignored.
	/// </summary>
	public virtual  void UICreated(object Mark)
	{
		if (global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(Mark, "WinId", 1570215671, true), global::HxWinIds.WIN_Daily)) {
			this.dailyMissionOut(new global::haxe.lang.Null<int>(global::HxMission.DAILY_INIT, true), this.taskList.initDailyMission());
			global::HxLoading.Release(global::HxLoading.Store, default(global::haxe.lang.Null<bool>));
			this.dailyMissionOut(new global::haxe.lang.Null<int>(global::HxMission.DAILY_SHOW, true), default(object));
		}
		else if (global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(Mark, "WinId", 1570215671, true), global::HxWinIds.WIN_TaskReward)) {
			// For the reward window, the hold is released first, then Init is sent with the Param
			// passed to TaskRewardOpen, then Show with no parameter.
			global::HxLoading.Release(global::HxLoading.Store, default(global::haxe.lang.Null<bool>));
			this.missionOut(new global::haxe.lang.Null<int>(3, true), global::haxe.lang.Runtime.getField(Mark, "Param", 1350758509, true));
			this.missionOut(new global::haxe.lang.Null<int>(4, true), default(object));
		}
		
	}

	
	/// <summary>
	/// Dispatches on EventNode, then EventFrom, then EventThingsName. Combinations that match no
	/// branch are dropped without effect.
	/// </summary>
	public virtual  void event_in(object _v)
	{
		if (global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(_v, "EventNode", 434762524, true), "Menu")) {
			// The menu's daily entry can only ask to hide; hiding runs the same DAILY_HIDE path
			// that the daily window uses.
			if (( global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(_v, "EventFrom", 346197636, true), "UIMenuDaily") && global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true), "Hide") )) {
				this.dailyMissionOut(new global::haxe.lang.Null<int>(global::HxMission.DAILY_HIDE, true), default(object));
			}
			
		}
		else if (global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(_v, "EventNode", 434762524, true), "Daily")) {
			if (global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(_v, "EventFrom", 346197636, true), "UIDaily")) {
				object eventName = global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
				{
					if (global::haxe.lang.Runtime.eq(eventName, "Hide")) {
						this.dailyMissionOut(new global::haxe.lang.Null<int>(global::HxMission.DAILY_HIDE, true), default(object));
					}
					else if (global::haxe.lang.Runtime.eq(eventName, "Select")) {
						// EventParam is a plain number here, converted with Runtime.toInt and
						// passed as the index to select.
						this.taskList.selectDailyMission(( (int) (global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true))) ));
					}
					else if (global::haxe.lang.Runtime.eq(eventName, "GainReward")) {
						// Here EventParam is an object with SortNum and DailyId. currDaily is set
						// first, so taskList holds this entry's SortNum when finishTask runs with
						// the DailyId string.
						this.taskList.currDaily = ( (int) (global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true), "SortNum", 1302922600, true))) );
						this.taskList.finishTask(global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true), "DailyId", 287543284, true)));
					}
					else if (global::haxe.lang.Runtime.eq(eventName, "QuickComplete")) {
						// Same two-step pattern as GainReward, but completion goes through
						// completeDailyByGold.
						this.taskList.currDaily = ( (int) (global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true), "SortNum", 1302922600, true))) );
						this.taskList.completeDailyByGold(global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true), "DailyId", 287543284, true)));
					}
					else if (global::haxe.lang.Runtime.eq(eventName, "QuickCompleteTips")) {
						// The tips computed by taskList go straight back to the UI as mark 6,
						// which sends EventThingsName "QuickCompleteTips".
						this.dailyMissionOut(new global::haxe.lang.Null<int>(6, true), ((object) (this.taskList.getCompleteDailyTips(( (global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true)) ))) ));
					}
					
				}
				
			}
			
		}
		else if (( global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(_v, "EventNode", 434762524, true), "Mission") && global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(_v, "EventFrom", 346197636, true), "UIMission") )) {
			object eventName = global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
			{
				if (global::haxe.lang.Runtime.eq(eventName, "Mission_Link")) {
					// EventParam is an integer index handed to taskJump.
					this.taskList.taskJump(( (int) (global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true))) ));
				}
				else if (global::haxe.lang.Runtime.eq(eventName, "Mission_Get_Praise")) {
					// The index is first mapped to a task id, which then goes through the same
					// finishTask call that daily GainReward uses.
					this.taskList.finishTask(this.taskList.getTaskIdByIndex(global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true))));
				}
				
			}
			
		}
		
	}

	
	/// <summary>
	/// A Null&lt;int&gt; without a value becomes -1, which matches no branch, so nothing is sent.
	/// Each branch calls root.event_out with an object whose fields are EventFrom, EventNode, a
	/// third field set to "click", EventParam (the param argument) and EventThingsName. These are
	/// the same field hashes that event_in reads.
	/// </summary>
	public virtual  void dailyMissionOut(global::haxe.lang.Null<int> __temp_mark215, object param)
	{
		int mark = ((int) (( ( ! (__temp_mark215.hasValue) ) ? (-1) : __temp_mark215.value )) );
		// Init, Select and GainReward use EventFrom "HxDailyInfo", while Show and Hide use
		// "HxDailyShowHide".
		if (mark == global::HxMission.DAILY_INIT) {
			global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new global::haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{"HxDailyInfo", "Daily", "click", param, "Init"}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
		}
		else if (mark == global::HxMission.DAILY_SHOW) {
			global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new global::haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{"HxDailyShowHide", "Daily", "click", param, "Show"}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
			// After Show, the guide listener is notified with PARAMS_NEXT; the Hide branch uses
			// PARAMS_BACK instead.
			global::HxNewGuide.instance().listenerGuide(global::HxGuideCondition.PARAMS_CUSTOM, global::HxGuideCondition.PARAMS_NEXT);
		}
		else if (mark == global::HxMission.DAILY_HIDE) {
			// cameraCloseOrOpen("SHmain") is called before the Hide event is sent.
			global::HxMainMenu.instance().cameraCloseOrOpen("SHmain");
			global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new global::haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{"HxDailyShowHide", "Daily", "click", param, "Hide"}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
			global::HxNewGuide.instance().listenerGuide(global::HxGuideCondition.PARAMS_CUSTOM, global::HxGuideCondition.PARAMS_BACK);
		}
		else if (mark == global::HxMission.DAILY_SELECT) {
			global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new global::haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{"HxDailyInfo", "Daily", "click", param, "Select"}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
		}
		else if (mark == global::HxMission.GAIN_REWARD) {
			global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new global::haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{"HxDailyInfo", "Daily", "click", param, "GainReward"}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
		}
		else if (mark == 6) {
			global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new global::haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{"HxDailyInfo", "Daily", "click", param, "QuickCompleteTips"}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
		}
		else if (mark == 7) {
			global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new global::haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{"HxDailyInfo", "Daily", "click", param, "QuickCompleteRefresh"}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
		}
		
	}

	
	/// <summary>
	/// Same event shape as dailyMissionOut, switched on mark: 2 sends Mission_List_Init under node
	/// Main_Scence_Init, while 3 and 4 send Init and Show under node TaskReward. A missing mark
	/// becomes -1, and -1 or any other value sends nothing.
	/// </summary>
	public virtual  void missionOut(global::haxe.lang.Null<int> __temp_mark216, object param)
	{
		int mark = ((int) (( ( ! (__temp_mark216.hasValue) ) ? (-1) : __temp_mark216.value )) );
		switch (mark){
			case 2:
			{
				global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new global::haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{"HxMission_List", "Main_Scence_Init", "click", param, "Mission_List_Init"}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
				break;
			}
			
			
			case 3:
			{
				global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new global::haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{"HxTaskReward", "TaskReward", "click", param, "Init"}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
				break;
			}
			
			
			case 4:
			{
				global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new global::haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{"HxTaskReward", "TaskReward", "click", param, "Show"}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
				break;
			}
			
			
			default:
			{
				break;
			}
			
		}
		
	}

	
	/// <summary>
	/// Binds the shared HxTaskList singleton and sets its mission back-reference before calling
	/// taskList.init(), so the reference is already in place while that init runs.
	/// </summary>
	public virtual  void init()
	{
		this.taskList = global::HxTaskList.instance();
		this.taskList.mission = this;
		this.taskList.init();
	}

	
	public virtual  void destory()
	{
	}

	
	public override  double __hx_setField_f(string field, int hash, double @value, bool handleProperties)
	{
		switch (hash){
			case 1269755426:
			{
				return global::haxe.lang.Runtime.toDouble(this.root = ((object) (@value) ));
			}
			
			
			default:
			{
				return base.__hx_setField_f(field, hash, @value, handleProperties);
			}
			
		}
		
	}

	
	/// <summary>
	/// Dynamic writes by hash cover root and taskList; a taskList value that is not an HxTaskList
	/// fails the cast. Unknown hashes fall through to the base class.
	/// </summary>
	public override  object __hx_setField(string field, int hash, object @value, bool handleProperties)
	{
		switch (hash){
			case 1269755426:
			{
				return this.root = ((object) (@value) );
			}
			
			
			case 1978961475:
			{
				return this.taskList = ((global::HxTaskList) (@value) );
			}
			
			
			default:
			{
				return base.__hx_setField(field, hash, @value, handleProperties);
			}
			
		}
		
	}

	
	/// <summary>
	/// Methods are returned as Closure objects bound to this and named by their string, while the
	/// two fields return their current values. Unmatched hashes go to the base lookup with its
	/// flags unchanged.
	/// </summary>
	public override  object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
	{
		switch (hash){
			case 612624596:
			{
				return new global::haxe.lang.Closure(this, "destory", hash);
			}
			
			
			case 1269755426:
			{
				return this.root;
			}
			
			
			case 1169898256:
			{
				return new global::haxe.lang.Closure(this, "init", hash);
			}
			
			
			case 1978961475:
			{
				return this.taskList;
			}
			
			
			case 1919668130:
			{
				return new global::haxe.lang.Closure(this, "missionOut", hash);
			}
			
			
			case 552221915:
			{
				return new global::haxe.lang.Closure(this, "dailyMissionOut", hash);
			}
			
			
			case 1088435754:
			{
				return new global::haxe.lang.Closure(this, "event_in", hash);
			}
			
			
			case 944129524:
			{
				return new global::haxe.lang.Closure(this, "UICreated", hash);
			}
			
			
			case 994061982:
			{
				return new global::haxe.lang.Closure(this, "TaskRewardOpen", hash);
			}
			
			
			case 701820201:
			{
				return new global::haxe.lang.Closure(this, "MenuOpen", hash);
			}
			
			
			default:
			{
				return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
			}
			
		}
		
	}

	
	public override  double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties)
	{
		switch (hash){
			case 1269755426:
			{
				return global::haxe.lang.Runtime.toDouble(this.root);
			}
			
			
			default:
			{
				return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
			}
			
		}
		
	}

	
	/// <summary>
	/// Invokes methods by hash with positional dynargs. The mark argument is wrapped with
	/// Null.ofDynamic, so a null there becomes a missing value and ends up as -1. Every handled
	/// case returns null.
	/// </summary>
	public override  object __hx_invokeField(string field, int hash, global::Array dynargs)
	{
		switch (hash){
			case 612624596:
			{
				this.destory();
				break;
			}
			
			
			case 1169898256:
			{
				this.init();
				break;
			}
			
			
			case 1919668130:
			{
				this.missionOut(global::haxe.lang.Null<object>.ofDynamic<int>(dynargs[0]), dynargs[1]);
				break;
			}
			
			
			case 552221915:
			{
				this.dailyMissionOut(global::haxe.lang.Null<object>.ofDynamic<int>(dynargs[0]), dynargs[1]);
				break;
			}
			
			
			case 1088435754:
			{
				this.event_in(dynargs[0]);
				break;
			}
			
			
			case 944129524:
			{
				this.UICreated(dynargs[0]);
				break;
			}
			
			
			case 994061982:
			{
				this.TaskRewardOpen(dynargs[0]);
				break;
			}
			
			
			case 701820201:
			{
				this.MenuOpen();
				break;
			}
			
			
			default:
			{
				return base.__hx_invokeField(field, hash, dynargs);
			}
			
		}
		
		return default(object);
	}

	
	public override  void __hx_getFields(global::Array<object> baseArr)
	{
		// Lists the two instance fields before appending the base class's fields.
		baseArr.push("root");
		baseArr.push("taskList");
		{
			base.__hx_getFields(baseArr);
		}
		
	}

	
	/// <summary>
	/// Mark codes for dailyMissionOut, set to 1 to 5 by the static constructor.
	/// </summary>
	public static new int DAILY_INIT;
	
	public static new int DAILY_SHOW;
	
	public static new int DAILY_HIDE;
	
	public static new int DAILY_SELECT;
	
	public static new int GAIN_REWARD;
	
	/// <summary>
	/// Backing store for instance(); it stays null until the first call.
	/// </summary>
	public static new global::HxMission m_instance;

	/// <summary>
	/// Set by init() to HxTaskList.instance(). event_in and UICreated call through it without a
	/// null check, so init() must have run first.
	/// </summary>
	public  global::HxTaskList taskList;

	/// <summary>
	/// Receiver of every event_out call made by dailyMissionOut and missionOut, reached by dynamic
	/// field calls rather than a typed reference.
	/// </summary>
	public  object root;

}
