/// <summary>
/// Holds the state behind the main screen's left info box and its centre prompt, and turns changes
/// to that state into events passed to `root.event_out`. `init` builds `leftObj` with five entries
/// (Duel, BlackStore, Online, Strengthen, Experience), each with a Time text and a numeric
/// IconType. It also resets the counters. Once `sign` reaches 5, each `HxTimer` tick reaches
/// `initLeftInfo`, which steps the hang-up, strengthen, black shop and fire-fighting counters for
/// the features `HxMainMenu.CheckOpen` reports open. Each stepper edits its entry in `leftObj` and
/// republishes the whole object through `mainInfoOut`. The `__hx_` members at the end map hashed
/// names to fields and methods for the haxe runtime's dynamic access.
/// </summary>
public class HxMainPromptBean : haxe.lang.HxObject
{
	public   HxMainPromptBean()
	{
		// Field defaults live in `__hx_ctor` rather than in initialisers, so only this constructor
		// applies them; the EmptyObject overload below leaves every field at its CLR default.
		HxMainPromptBean.__hx_ctor(this);
	}
	
	
	public   HxMainPromptBean(haxe.lang.EmptyObject empty)
	{
	}
	
	
	/// <summary>
	/// Sets the per-instance defaults. `init` later resets `mark` and `taskId` again but leaves
	/// `hungupTime` and the three IDs as set here.
	/// </summary>
	public static    void __hx_ctor(HxMainPromptBean __temp_me205)
	{
		__temp_me205.taskId = "";
		// Starting at 60 makes the first `hungup` call refresh the experience display at once
		// instead of counting first.
		__temp_me205.hungupTime = 60;
		__temp_me205.mark = 0;
		// The three IDs are what `mainInfoOut` compares its first argument against. `LEFT_INIT_ID`
		// = 1 matches the value `mainInfoOut` uses when that argument has no value.
		__temp_me205.CENTER_DELETE_ID = 4;
		__temp_me205.CENTER_ADD_ID = 3;
		__temp_me205.LEFT_INIT_ID = 1;
	}
	
	
	/// <summary>
	/// Gate for `initLeftInfo`, which does nothing until `sign` is at least 5. Nothing in this
	/// class raises it; `init` and the static constructor only set it to 0.
	/// </summary>
	public static   int sign;
	
	static HxMainPromptBean()
	{
		HxMainPromptBean.sign = 0;
	}
	
	
	public static   HxMainPromptBean m_instance;
	
	/// <summary>
	/// Creates the shared instance on the first call and returns that same object afterwards. It
	/// does not call `init`, so `leftObj`, `hung` and `root` stay null until something else does.
	/// </summary>
	public static     HxMainPromptBean instance()
	{
		if (HxMainPromptBean.m_instance == null)
		{
			HxMainPromptBean.m_instance = new HxMainPromptBean();
		}
		
		return HxMainPromptBean.m_instance;
	}
	
	
	/// <summary>
	/// Formats a millisecond span with `DateTools.parse`. Under one day it gives zero-padded
	/// "hh:mm:ss", e.g. 3,725,000 ms → 1 h 2 m 5 s → "01:02:05". From one day up it gives days,
	/// text 923, hours and text 924, with the hours unpadded.
	/// </summary>
	public static     string getFormatTime(double t)
	{
		// Exactly -1000 short-circuits to text 922 before any parsing.
		if (t == - 1000)
		{
			return HxTEXT.OneString(922);
		}
		
		// `d`, `h`, `m` and `dd` are static, so every call on any instance overwrites the same
		// scratch values; a call's result must be used before the next format call.
		HxMainPromptBean.d = global::DateTools.parse(t);
		// Each part below 10 gets a leading "0", e.g. 7 → "07". Values of 10 and above go through
		// `toString` unchanged.
		HxMainPromptBean.h = (global::haxe.lang.Runtime.compare(haxe.lang.Runtime.getField(HxMainPromptBean.d, "hours", 727985871, true), 10) < 0) ? global::haxe.lang.Runtime.concat("0", global::Std.@string(haxe.lang.Runtime.getField(HxMainPromptBean.d, "hours", 727985871, true))) : global::haxe.lang.Runtime.toString(haxe.lang.Runtime.getField(HxMainPromptBean.d, "hours", 727985871, true));
		HxMainPromptBean.m = (global::haxe.lang.Runtime.compare(haxe.lang.Runtime.getField(HxMainPromptBean.d, "minutes", 1407096607, true), 10) < 0) ? global::haxe.lang.Runtime.concat("0", global::Std.@string(haxe.lang.Runtime.getField(HxMainPromptBean.d, "minutes", 1407096607, true))) : global::haxe.lang.Runtime.toString(haxe.lang.Runtime.getField(HxMainPromptBean.d, "minutes", 1407096607, true));
		HxMainPromptBean.dd = (global::haxe.lang.Runtime.compare(haxe.lang.Runtime.getField(HxMainPromptBean.d, "seconds", 1519236735, true), 10) < 0) ? global::haxe.lang.Runtime.concat("0", global::Std.@string(haxe.lang.Runtime.getField(HxMainPromptBean.d, "seconds", 1519236735, true))) : global::haxe.lang.Runtime.toString(haxe.lang.Runtime.getField(HxMainPromptBean.d, "seconds", 1519236735, true));
		// A negative seconds value, such as -3 from t = -3000, would have been padded to "0-3", so
		// it is replaced by "00". Minutes and hours get no such guard.
		if (global::haxe.lang.Runtime.compare(haxe.lang.Runtime.getField(HxMainPromptBean.d, "seconds", 1519236735, true), 0) < 0)
		{
			HxMainPromptBean.dd = "00";
		}
		
		// The day form reads `hours` straight from the parsed object, so 90,000,000 ms (1 day 1
		// hour) yields "1", text 923, "1", text 924. The padded `h`, `m` and `dd` are unused on
		// this path.
		if (global::haxe.lang.Runtime.compare(haxe.lang.Runtime.getField(HxMainPromptBean.d, "days", 1113807511, true), 0) > 0)
		{
			return global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::Std.@string(haxe.lang.Runtime.getField(HxMainPromptBean.d, "days", 1113807511, true)), HxTEXT.OneString(923)), global::Std.@string(haxe.lang.Runtime.getField(HxMainPromptBean.d, "hours", 727985871, true))), HxTEXT.OneString(924));
		}
		else
		{
			return global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(HxMainPromptBean.h, ":"), HxMainPromptBean.m), ":"), HxMainPromptBean.dd);
		}
	}
	
	
	/// <summary>
	/// Same padding as `getFormatTime`, but only minutes and seconds, with no day or -1000
	/// handling. Minutes are taken modulo the hour, so 3,725,000 ms gives "02:05".
	/// </summary>
	public static     string getFormatShortTime(double t)
	{
		HxMainPromptBean.d = global::DateTools.parse(t);
		HxMainPromptBean.m = (global::haxe.lang.Runtime.compare(haxe.lang.Runtime.getField(HxMainPromptBean.d, "minutes", 1407096607, true), 10) < 0) ? global::haxe.lang.Runtime.concat("0", global::Std.@string(haxe.lang.Runtime.getField(HxMainPromptBean.d, "minutes", 1407096607, true))) : global::haxe.lang.Runtime.toString(haxe.lang.Runtime.getField(HxMainPromptBean.d, "minutes", 1407096607, true));
		HxMainPromptBean.dd = (global::haxe.lang.Runtime.compare(haxe.lang.Runtime.getField(HxMainPromptBean.d, "seconds", 1519236735, true), 10) < 0) ? global::haxe.lang.Runtime.concat("0", global::Std.@string(haxe.lang.Runtime.getField(HxMainPromptBean.d, "seconds", 1519236735, true))) : global::haxe.lang.Runtime.toString(haxe.lang.Runtime.getField(HxMainPromptBean.d, "seconds", 1519236735, true));
		if (global::haxe.lang.Runtime.compare(haxe.lang.Runtime.getField(HxMainPromptBean.d, "seconds", 1519236735, true), 0) < 0)
		{
			HxMainPromptBean.dd = "00";
		}
		
		return global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(HxMainPromptBean.m, ":"), HxMainPromptBean.dd);
	}
	
	
	/// <summary>
	/// Instance with every field at its CLR default: IDs 0 and `hungupTime` 0. With those IDs, a
	/// `mainInfoOut` call whose mark has no value resolves to 1 and matches no branch.
	/// </summary>
	public static new   object __hx_createEmpty()
	{
		return new global::HxMainPromptBean(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
	}
	
	
	/// <summary>
	/// The argument array is ignored; this is the same as calling the public constructor.
	/// </summary>
	public static new   object __hx_create(global::Array arr)
	{
		return new global::HxMainPromptBean();
	}
	
	
	/// <summary>
	/// Shared scratch slots for the two formatting methods; not per instance.
	/// </summary>
	public static   object d;
	
	public static   string h;
	
	public static   string m;
	
	public static   string dd;
	
	/// <summary>
	/// Task whose prompt is currently shown. `deleteCenterPormot` removes the prompt only when
	/// asked with this same id.
	/// </summary>
	public   string taskId;
	
	/// <summary>
	/// Hang-up experience source. It is set by `init`, and `hungup` reads and writes its `nowExp`,
	/// `maxExp` and `efficiency`.
	/// </summary>
	public   global::HxHangUp hung;
	
	/// <summary>
	/// Tick counter for `hungup`: 0–59 while counting, 60 when a refresh is due, and -1 once
	/// experience is full, which stops all further work in `hungup`.
	/// </summary>
	public   int hungupTime;
	
	/// <summary>
	/// Incremented by `initLeftInfo` once per open feature on every tick, so after the first tick
	/// with any open feature it stays above zero until `init` resets it.
	/// </summary>
	public   int mark;
	
	public   int CENTER_DELETE_ID;
	
	public   int CENTER_ADD_ID;
	
	public   int LEFT_INIT_ID;
	
	/// <summary>
	/// Shared view model for the left box. The stepper methods mutate its nested entries in place,
	/// and `mainInfoOut` sends the same object each time.
	/// </summary>
	public   object leftObj;
	
	/// <summary>
	/// Black shop countdown in milliseconds, lowered by 1000 per `blackShop` call. Negative values
	/// are sentinels: exactly -10 triggers one final icon update, and anything else below 0 is
	/// idle.
	/// </summary>
	public   double blackShopTime;
	
	public   bool isPickUP;
	
	public   bool isHaveOpen;
	
	public   double fireFightingTime;
	
	/// <summary>
	/// Strengthen countdown in seconds; `strength` multiplies it by 1000 before formatting.
	/// </summary>
	public   int strengthTime;
	
	public   int maxLevelExp;
	
	/// <summary>
	/// Receiver of every outgoing event. `init` does not assign it, so it is set through the field
	/// setters before `mainInfoOut` is reached.
	/// </summary>
	public   object root;
	
	/// <summary>
	/// Tells the centre tips view to delete its prompt, passing null as the payload.
	/// </summary>
	public virtual   void removePromt()
	{
		this.mainInfoOut(new global::haxe.lang.Null<int>(this.CENTER_DELETE_ID, true), null);
	}
	
	
	/// <summary>
	/// Sends the prompt to the centre tips view with the "ADD" action, then also raises it as a
	/// general notice with the same text.
	/// </summary>
	public virtual   void addPromt(string promt)
	{
		this.mainInfoOut(new global::haxe.lang.Null<int>(this.CENTER_ADD_ID, true), promt);
		global::HxMessageManager.Notice(promt, null);
	}
	
	
	/// <summary>
	/// Exact ordinal comparison; `taskId` is not cleared afterwards, so a repeated call with the
	/// same id sends DELETE again.
	/// </summary>
	public virtual   void deleteCenterPormot(string param1)
	{
		if (global::System.String.Equals(param1, this.taskId))
		{
			this.removePromt();
		}
	}
	
	
	/// <summary>
	/// Records the id even when no prompt exists for it, so a later `deleteCenterPormot` for that
	/// id still sends a DELETE.
	/// </summary>
	public virtual   void checkPormotByTaskId(string param1)
	{
		string promt = global::haxe.lang.Runtime.toString(global::HxDataManager.instance().getMainPromtByTaskId(param1));
		this.taskId = param1;
		// Only a null prompt is skipped; an empty string is still added and noticed.
		if (!global::System.String.Equals(promt, default(string)))
		{
			this.addPromt(promt);
		}
	}
	
	
	/// <summary>
	/// One-second step of the black shop entry. Above one second left, it counts down and shows the
	/// formatted time. In the last second, it goes negative with IconType 1 and an empty time. At
	/// the -10 sentinel it applies a single state-driven update.
	/// </summary>
	public virtual   void blackShop()
	{
		// E.g. 3000 → 2000, shown as "00:00:02". The value after subtraction is never below 0
		// here, so the -1000 special case of `getFormatTime` is not reached from this branch.
		if (this.blackShopTime >= 1000)
		{
			this.blackShopTime -= 1000;
			global::haxe.lang.Runtime.setField(global::haxe.lang.Runtime.getField(this.leftObj, "BlackStore", 828931522, true), "Time", 936769581, (( object )HxMainPromptBean.getFormatTime(this.blackShopTime) ));
			// While counting, IconType mirrors `isPickUP`: 1 when true, 0 when false.
			if (this.isPickUP)
			{
				global::haxe.lang.Runtime.setField(global::haxe.lang.Runtime.getField(this.leftObj, "BlackStore", 828931522, true), "IconType", 1405252339, ((object)1));
			}
			else
			{
				global::haxe.lang.Runtime.setField(global::haxe.lang.Runtime.getField(this.leftObj, "BlackStore", 828931522, true), "IconType", 1405252339, ((object)0));
			}
			
			this.mainInfoOut(new global::haxe.lang.Null<int>(this.LEFT_INIT_ID, true), this.leftObj);
		}
		else if (( this.blackShopTime < 1000 && this.blackShopTime >= 0 ))
		{
			// E.g. 500 → -500. Once below zero and not exactly -10, later calls match no branch
			// and leave the entry alone.
			this.blackShopTime -= 1000;
			global::haxe.lang.Runtime.setField(global::haxe.lang.Runtime.getField(this.leftObj, "BlackStore", 828931522, true), "IconType", 1405252339, ((object)1));
			global::haxe.lang.Runtime.setField(global::haxe.lang.Runtime.getField(this.leftObj, "BlackStore", 828931522, true), "Time", 936769581, (( object )"" ));
			this.mainInfoOut(new global::haxe.lang.Null<int>(this.LEFT_INIT_ID, true), this.leftObj);
		}
		else if (this.blackShopTime == - 10)
		{
			( this.blackShopTime ) -= 1;
			// The decrement just above moves -10 to -11, so this branch runs once per time the
			// value is set to -10. If both flags are false, neither field changes, but the object
			// is still republished.
			if (( this.isPickUP && this.isHaveOpen ))
			{
				global::haxe.lang.Runtime.setField(global::haxe.lang.Runtime.getField(this.leftObj, "BlackStore", 828931522, true), "IconType", 1405252339, ((object)1));
				global::haxe.lang.Runtime.setField(global::haxe.lang.Runtime.getField(this.leftObj, "BlackStore", 828931522, true), "Time", 936769581, (( object )HxTEXT.OneString(623) ));
			}
			else if (( this.isPickUP && ! this.isHaveOpen ))
			{
				global::haxe.lang.Runtime.setField(global::haxe.lang.Runtime.getField(this.leftObj, "BlackStore", 828931522, true), "IconType", 1405252339, ((object)1));
				global::haxe.lang.Runtime.setField(global::haxe.lang.Runtime.getField(this.leftObj, "BlackStore", 828931522, true), "Time", 936769581, (( object )"" ));
			}
			else if (( ! this.isPickUP && this.isHaveOpen ))
			{
				global::haxe.lang.Runtime.setField(global::haxe.lang.Runtime.getField(this.leftObj, "BlackStore", 828931522, true), "IconType", 1405252339, ((object)0));
				global::haxe.lang.Runtime.setField(global::haxe.lang.Runtime.getField(this.leftObj, "BlackStore", 828931522, true), "Time", 936769581, (( object )HxTEXT.OneString(623) ));
			}
			
			this.mainInfoOut(new global::haxe.lang.Null<int>(this.LEFT_INIT_ID, true), this.leftObj);
		}
		
	}
	
	
	/// <summary>
	/// Per-tick hang-up experience cycle. After a refresh, `hungupTime` counts 1..60, adding
	/// `efficiency` to `nowExp` on the 60th increment. The next tick refreshes again, so refreshes
	/// come every 61 ticks.
	/// </summary>
	public virtual   void hungup()
	{
		// Refresh step: pushes the icon state and the current exp pair to `hung.refreshExpTimer`.
		if (this.hungupTime >= 60)
		{
			// Full experience sets the counter to -1, which matches neither branch, so the cycle
			// stops until `hungupTime` is set again from outside.
			if (this.hung.nowExp >= this.hung.maxExp)
			{
				this.hungupTime = - 1;
				global::haxe.lang.Runtime.setField(global::haxe.lang.Runtime.getField(this.leftObj, "Experience", 1880995274, true), "IconType", 1405252339, ((object)4));
				this.mainInfoOut(new global::haxe.lang.Null<int>(this.LEFT_INIT_ID, true), this.leftObj);
				// Both numeric entries carry `maxExp`, so the display shows a full bar even if
				// `nowExp` went past it.
				this.hung.refreshExpTimer(new haxe.lang.DynamicObject(new global::Array<int>(new int[]{}), new global::Array<object>(new object[]{}), new global::Array<int>(new int[]{1037620740, 1927244921}), new global::Array<double>(new double[]{this.hung.maxExp, this.hung.maxExp})));
			}
			else
			{
				// Not full: restart the count and show IconType 0 with the current
				// `nowExp`/`maxExp`.
				this.hungupTime = 0;
				global::haxe.lang.Runtime.setField(global::haxe.lang.Runtime.getField(this.leftObj, "Experience", 1880995274, true), "IconType", 1405252339, ((object)0));
				this.mainInfoOut(new global::haxe.lang.Null<int>(this.LEFT_INIT_ID, true), this.leftObj);
				this.hung.refreshExpTimer(new haxe.lang.DynamicObject(new global::Array<int>(new int[]{}), new global::Array<object>(new object[]{}), new global::Array<int>(new int[]{1037620740, 1927244921}), new global::Array<double>(new double[]{this.hung.nowExp, this.hung.maxExp})));
			}
			
		}
		else if (this.hungupTime >= 0)
		{
			( this.hungupTime ) ++;
			// Experience is granted only on the increment that lands on 60, once per cycle.
			if (this.hungupTime == 60)
			{
				this.hung.nowExp += this.hung.efficiency;
			}
			
		}
		
	}
	
	
	/// <summary>
	/// Counts the strengthen timer down one second per call while it is at least 14400 (four
	/// hours). The first value below that clears the Time text and parks the counter at -100, where
	/// later calls do nothing.
	/// </summary>
	public virtual   void strength()
	{
		// E.g. 14401 → 14400, shown as getFormatTime(14,400,000) = "04:00:00". The next call gives
		// 14399 and "03:59:59", and the call after that lands in the clearing branch.
		if (this.strengthTime >= 14400)
		{
			this.strengthTime -= 1;
			global::haxe.lang.Runtime.setField(global::haxe.lang.Runtime.getField(this.leftObj, "Strengthen", 1685754186, true), "Time", 936769581, (( object )HxMainPromptBean.getFormatTime(this.strengthTime * 1000) ));
			this.mainInfoOut(new global::haxe.lang.Null<int>(this.LEFT_INIT_ID, true), this.leftObj);
		}
		else if (( this.strengthTime < 14400 && this.strengthTime >= 0 ))
		{
			// Setting -100 rather than decrementing makes the clearing happen exactly once.
			this.strengthTime = - 100;
			global::haxe.lang.Runtime.setField(global::haxe.lang.Runtime.getField(this.leftObj, "Strengthen", 1685754186, true), "Time", 936769581, (( object )"" ));
			this.mainInfoOut(new global::haxe.lang.Null<int>(this.LEFT_INIT_ID, true), this.leftObj);
		}
		
	}
	
	
	/// <summary>
	/// Does nothing unless the TYPE_HAPPYFOREST feature is open. Show forces BlackStore's IconType
	/// to 2.
	/// </summary>
	public virtual   void robNotice(bool Show)
	{
		if (global::HxMainMenu.CheckOpen(global::HxMainMenu.TYPE_HAPPYFOREST, new global::haxe.lang.Null<bool>(false, true), default(global::haxe.lang.Null<int>)))
		{
			if (Show)
			{
				global::haxe.lang.Runtime.setField(global::haxe.lang.Runtime.getField(this.leftObj, "BlackStore", 828931522, true), "IconType", 1405252339, ((object)2));
				this.mainInfoOut(new global::haxe.lang.Null<int>(this.LEFT_INIT_ID, true), this.leftObj);
			}
			else if (( ! global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(global::haxe.lang.Runtime.getField(this.leftObj, "BlackStore", 828931522, true), "IconType", 1405252339, true), ((object)1) ) ))
			{
				// On hide, an IconType of 1 is kept; any other value, including the 2 set above,
				// drops back to 0.
				global::haxe.lang.Runtime.setField(global::haxe.lang.Runtime.getField(this.leftObj, "BlackStore", 828931522, true), "IconType", 1405252339, ((object)0));
				this.mainInfoOut(new global::haxe.lang.Null<int>(this.LEFT_INIT_ID, true), this.leftObj);
			}
			
		}
		
	}
	
	
	/// <summary>
	/// Writes the caller's text as the Online entry's time, with no formatting, and republishes.
	/// </summary>
	public virtual   void onLineGift(string time)
	{
		global::haxe.lang.Runtime.setField(global::haxe.lang.Runtime.getField(this.leftObj, "Online", 871917747, true), "Time", 936769581, (( object )time ));
		this.mainInfoOut(new global::haxe.lang.Null<int>(this.LEFT_INIT_ID, true), this.leftObj);
	}
	
	
	/// <summary>
	/// Sets the Duel entry's icon only when TYPE_FIRE is open; the value is passed through
	/// unchecked.
	/// </summary>
	public virtual   void fireFightingIconShow(int iconType)
	{
		if (global::HxMainMenu.CheckOpen(global::HxMainMenu.TYPE_FIRE, new global::haxe.lang.Null<bool>(false, true), default(global::haxe.lang.Null<int>)))
		{
			global::haxe.lang.Runtime.setField(global::haxe.lang.Runtime.getField(this.leftObj, "Duel", 759931480, true), "IconType", 1405252339, ((object)iconType));
			this.mainInfoOut(new global::haxe.lang.Null<int>(this.LEFT_INIT_ID, true), this.leftObj);
		}
		
	}
	
	
	/// <summary>
	/// Same countdown pattern as `blackShop` on the Duel entry: milliseconds down by 1000 per call.
	/// In the last second the time becomes text 945, and negative values are then ignored.
	/// </summary>
	public virtual   void fireFighting()
	{
		// E.g. 2500 → 1500, shown as "00:00:01" because parsing truncates to whole seconds.
		if (this.fireFightingTime >= 1000)
		{
			this.fireFightingTime -= 1000;
			global::haxe.lang.Runtime.setField(global::haxe.lang.Runtime.getField(this.leftObj, "Duel", 759931480, true), "Time", 936769581, (( object )HxMainPromptBean.getFormatTime(this.fireFightingTime) ));
			this.mainInfoOut(new global::haxe.lang.Null<int>(this.LEFT_INIT_ID, true), this.leftObj);
		}
		else if (( this.fireFightingTime < 1000 && this.fireFightingTime >= 0 ))
		{
			// E.g. 400 → -600, which ends the countdown because no branch handles negative values.
			this.fireFightingTime -= 1000;
			global::haxe.lang.Runtime.setField(global::haxe.lang.Runtime.getField(this.leftObj, "Duel", 759931480, true), "Time", 936769581, (( object )HxTEXT.OneString(945) ));
			this.mainInfoOut(new global::haxe.lang.Null<int>(this.LEFT_INIT_ID, true), this.leftObj);
		}
		
	}
	
	
	/// <summary>
	/// Runs on every tick, not only once. While `sign` &lt; 5 it does nothing at all, including not
	/// registering with `HxTimer`.
	/// </summary>
	public virtual   void initLeftInfo()
	{
		if (HxMainPromptBean.sign >= 5)
		{
			// Registration is repeated on every call that passes the gate.
			global::HxTimer.Register(this);
			if (global::HxMainMenu.CheckOpen(global::HxMainMenu.TYPE_HANGUP, new global::haxe.lang.Null<bool>(false, true), default(global::haxe.lang.Null<int>)))
			{
				// The order of the four checks fixes the order of the updates; each stepper
				// republishes `leftObj` itself.
				this.mark++;
				this.hungup();
			}
			
			if (global::HxMainMenu.CheckOpen(global::HxMainMenu.TYPE_FORCE, new global::haxe.lang.Null<bool>(false, true), default(global::haxe.lang.Null<int>)))
			{
				this.mark++;
				this.strength();
			}
			
			if (global::HxMainMenu.CheckOpen(global::HxMainMenu.TYPE_HAPPYFOREST, new global::haxe.lang.Null<bool>(false, true), default(global::haxe.lang.Null<int>)))
			{
				this.mark++;
				this.blackShop();
			}
			
			if (global::HxMainMenu.CheckOpen(global::HxMainMenu.TYPE_FIRE, new global::haxe.lang.Null<bool>(false, true), default(global::haxe.lang.Null<int>)))
			{
				this.mark++;
				this.fireFighting();
			}
			
			// If no feature is open, the box is still published once. After that, `mark` is 1, so
			// this fallback does not repeat until `init` resets `mark`.
			if (this.mark == 0)
			{
				this.mark++;
				this.mainInfoOut(new global::haxe.lang.Null<int>(this.LEFT_INIT_ID, true), this.leftObj);
			}
			
		}
		
	}
	
	
	// The logic's one-second clock (HxTimer) steps the box's times once it has its five time answers.
	public virtual   void TimeRunning(int ms)
	{
		// The tick's `ms` argument is not used; every tick simply reruns `initLeftInfo`.
		this.initLeftInfo();
	}
	
	
	/// <summary>
	/// Reacts only to SlaveClick events whose EventNode is "Main_Scence_Init" and EventFrom is
	/// "UILeft_Info_Box". Every other event is ignored.
	/// </summary>
	public virtual   void event_in(object _v)
	{
		// The outgoing events use EventFrom "HxLeft_Info_Box", which differs from the
		// "UILeft_Info_Box" matched here, so this class's own output does not match this check.
		if (( global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(_v, "EventNode", 434762524, true), ((object)"Main_Scence_Init") ) && global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(_v, "EventFrom", 346197636, true), ((object)"UILeft_Info_Box") )))
		{
			object name = global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
			if (global::haxe.lang.Runtime.eq(name, ((object)"SlaveClick")))
			{
				// Unlike the other `CheckOpen` calls in this class, this one passes no-value
				// arguments instead of false.
				if (global::HxMainMenu.CheckOpen(global::HxMainMenu.TYPE_CHICKEN, default(global::haxe.lang.Null<bool>), default(global::haxe.lang.Null<int>)))
				{
					if (global::HxMainMenu.slaveOpen)
					{
						global::HxGripServant.instance().initGrip(false, new global::haxe.lang.Null<bool>(true, true));
					}
					else
					{
						global::HxMessageManager.Notice(HxTEXT.OneString(41), null);
					}
					
				}
				
			}
			
		}
		
	}
	
	
	/// <summary>
	/// Routes one update to `root.event_out` by comparing the mark with the three ID fields at call
	/// time. For example, `CENTER_ADD_ID` 3 sends EventFrom "HxCenterTips", EventNode "MainPromt"
	/// and EventThingsName "ADD". A mark matching none of the IDs sends nothing.
	/// </summary>
	public virtual   void mainInfoOut(global::haxe.lang.Null<int> __temp_mark204, object param)
	{
		// A mark with no value counts as 1, the default `LEFT_INIT_ID`.
		int mark = (!__temp_mark204.hasValue) ? ( 1 ) : __temp_mark204.value;
		int index = mark;
		if (index == this.LEFT_INIT_ID)
		{
			// The event object has five hashed keys. The code shows three of them as EventFrom,
			// EventNode and EventThingsName; the other two carry "click" and `param`, the payload.
			haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{"HxLeft_Info_Box", "Main_Scence_Init", "click", param, "Left_Info_Box_Init"}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
		}
		else if (index == this.CENTER_ADD_ID)
		{
			// The prompt text travels as the payload; the DELETE branch below differs only in its
			// EventThingsName value.
			haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{"HxCenterTips", "MainPromt", "click", param, "ADD"}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
		}
		else if (index == this.CENTER_DELETE_ID)
		{
			haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{"HxCenterTips", "MainPromt", "click", param, "DELETE"}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
		}
		
	}
	
	
	/// <summary>
	/// Prepares the instance for a new session: fresh `leftObj`, cleared `mark`, `taskId` and
	/// `sign`, and the shared `HxHangUp`. The countdown fields and `root` keep whatever values they
	/// had.
	/// </summary>
	public virtual   void init()
	{
		// Each of the five entries starts with Time "" and IconType 0.
		this.leftObj = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{759931480, 828931522, 871917747, 1685754186, 1880995274}), new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{936769581}), new global::Array<object>(new object[]{""}), new global::Array<int>(new int[]{1405252339}), new global::Array<double>(new double[]{0})), new haxe.lang.DynamicObject(new global::Array<int>(new int[]{936769581}), new global::Array<object>(new object[]{""}), new global::Array<int>(new int[]{1405252339}), new global::Array<double>(new double[]{0})), new haxe.lang.DynamicObject(new global::Array<int>(new int[]{936769581}), new global::Array<object>(new object[]{""}), new global::Array<int>(new int[]{1405252339}), new global::Array<double>(new double[]{0})), new haxe.lang.DynamicObject(new global::Array<int>(new int[]{936769581}), new global::Array<object>(new object[]{""}), new global::Array<int>(new int[]{1405252339}), new global::Array<double>(new double[]{0})), new haxe.lang.DynamicObject(new global::Array<int>(new int[]{936769581}), new global::Array<object>(new object[]{""}), new global::Array<int>(new int[]{1405252339}), new global::Array<double>(new double[]{0}))}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}));
		this.mark = 0;
		this.taskId = "";
		// Resetting `sign` closes the `initLeftInfo` gate again until it climbs back to 5.
		HxMainPromptBean.sign = 0;
		this.hung = global::HxHangUp.instance();
	}
	
	
	/// <summary>
	/// Empty: it releases nothing and does not unregister from `HxTimer`.
	/// </summary>
	public virtual   void destory()
	{
	}
	
	
	/// <summary>
	/// Numeric setter for dynamic access. It covers only numeric-capable fields; the boolean flags,
	/// `hung` and `taskId` have no case and fall through to the base class.
	/// </summary>
	public override   double __hx_setField_f(string field, int hash, double value, bool handleProperties)
	{
		unchecked
		{
			switch (hash)
			{
				
				case 1269755426:
				{
					// `root` and `leftObj` are object fields, so a number written through this
					// path is stored as a boxed double.
					return global::haxe.lang.Runtime.toDouble(( (this.root) = value ));
				}
				
				
				case 473105469:
				{
					return ( (this.maxLevelExp) = ((int) (value) ) );
				}
				
				
				case 300326702:
				{
					return ( (this.strengthTime) = ((int) (value) ) );
				}
				
				
				case 245840661:
				{
					return ( (this.fireFightingTime) = value );
				}
				
				
				case 1389586690:
				{
					return ( (this.blackShopTime) = value );
				}
				
				
				case 1960951344:
				{
					return global::haxe.lang.Runtime.toDouble(( (this.leftObj) = value ));
				}
				
				
				case 295085426:
				{
					return ( (this.LEFT_INIT_ID) = ((int) (value) ) );
				}
				
				
				case 1133187843:
				{
					return ( (this.CENTER_ADD_ID) = ((int) (value) ) );
				}
				
				
				case 1176723589:
				{
					return ( (this.CENTER_DELETE_ID) = ((int) (value) ) );
				}
				
				
				case 1213612045:
				{
					return ( (this.mark) = ((int) (value) ) );
				}
				
				
				case 1373481230:
				{
					return ( (this.hungupTime) = ((int) (value) ) );
				}
				
				
				default:
				{
					return base.__hx_setField_f(field, hash, value, handleProperties);
				}
				
			}
			
		}
	}
	
	
	/// <summary>
	/// General setter; each case converts the value to the field's type with the haxe runtime
	/// helpers or a cast.
	/// </summary>
	public override   object __hx_setField(string field, int hash, object value, bool handleProperties)
	{
		unchecked
		{
			switch (hash)
			{
				
				case 1269755426:
				{
					return this.root = value;
				}
				
				
				case 473105469:
				{
					return ( (this.maxLevelExp) = global::haxe.lang.Runtime.toInt(value) );
				}
				
				
				case 300326702:
				{
					return ( (this.strengthTime) = global::haxe.lang.Runtime.toInt(value) );
				}
				
				
				case 245840661:
				{
					return ( (this.fireFightingTime) = global::haxe.lang.Runtime.toDouble(value) );
				}
				
				
				case 49399900:
				{
					// A direct cast to bool, so the value must already be a boxed bool.
					return ( (this.isHaveOpen) = ((bool) (value) ) );
				}
				
				
				case 1463191814:
				{
					return ( (this.isPickUP) = ((bool) (value) ) );
				}
				
				
				case 1389586690:
				{
					return ( (this.blackShopTime) = global::haxe.lang.Runtime.toDouble(value) );
				}
				
				
				case 1960951344:
				{
					return this.leftObj = value;
				}
				
				
				case 295085426:
				{
					return ( (this.LEFT_INIT_ID) = global::haxe.lang.Runtime.toInt(value) );
				}
				
				
				case 1133187843:
				{
					return ( (this.CENTER_ADD_ID) = global::haxe.lang.Runtime.toInt(value) );
				}
				
				
				case 1176723589:
				{
					return ( (this.CENTER_DELETE_ID) = global::haxe.lang.Runtime.toInt(value) );
				}
				
				
				case 1213612045:
				{
					return ( (this.mark) = global::haxe.lang.Runtime.toInt(value) );
				}
				
				
				case 1373481230:
				{
					return ( (this.hungupTime) = global::haxe.lang.Runtime.toInt(value) );
				}
				
				
				case 1159157894:
				{
					return this.hung = ((global::HxHangUp) (value) );
				}
				
				
				case 127474304:
				{
					return this.taskId = global::haxe.lang.Runtime.toString(value);
				}
				
				
				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
				
			}
			
		}
	}
	
	
	/// <summary>
	/// Fields return their values, and methods return a `Closure` bound to this instance.
	/// `TimeRunning` and the static members have no case here and go to the base class.
	/// </summary>
	public override   object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
	{
		switch (hash)
		{
			
			case 612624596:
			{
				return ((global::haxe.lang.Function) (new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("destory"), 612624596)) );
			}
			
			
			case 1269755426:
			{
				return this.root;
			}
			
			
			case 1169898256:
			{
				return ((global::haxe.lang.Function) (new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("init"), 1169898256)) );
			}
			
			
			case 473105469:
			{
				return this.maxLevelExp;
			}
			
			
			case 300326702:
			{
				return this.strengthTime;
			}
			
			
			case 245840661:
			{
				return ((double) (this.fireFightingTime) );
			}
			
			
			case 49399900:
			{
				return this.isHaveOpen;
			}
			
			
			case 1463191814:
			{
				return this.isPickUP;
			}
			
			
			case 1389586690:
			{
				return ((double) (this.blackShopTime) );
			}
			
			
			case 1960951344:
			{
				return this.leftObj;
			}
			
			
			case 295085426:
			{
				return this.LEFT_INIT_ID;
			}
			
			
			case 1133187843:
			{
				return this.CENTER_ADD_ID;
			}
			
			
			case 1176723589:
			{
				return this.CENTER_DELETE_ID;
			}
			
			
			case 787935623:
			{
				return ((global::haxe.lang.Function) (new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("mainInfoOut"), 787935623)) );
			}
			
			
			case 1088435754:
			{
				return ((global::haxe.lang.Function) (new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("event_in"), 1088435754)) );
			}
			
			
			case 1213612045:
			{
				return this.mark;
			}
			
			
			case 1902969669:
			{
				return ((global::haxe.lang.Function) (new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("initLeftInfo"), 1902969669)) );
			}
			
			
			case 2003545832:
			{
				return ((global::haxe.lang.Function) (new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("fireFighting"), 2003545832)) );
			}
			
			
			case 1839016990:
			{
				return ((global::haxe.lang.Function) (new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("fireFightingIconShow"), 1839016990)) );
			}
			
			
			case 1598366275:
			{
				return ((global::haxe.lang.Function) (new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("onLineGift"), 1598366275)) );
			}
			
			
			case 233111549:
			{
				return ((global::haxe.lang.Function) (new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("robNotice"), 233111549)) );
			}
			
			
			case 244241025:
			{
				return ((global::haxe.lang.Function) (new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("strength"), 244241025)) );
			}
			
			
			case 1373481230:
			{
				return this.hungupTime;
			}
			
			
			case 1159157894:
			{
				return this.hung;
			}
			
			
			case 1006857313:
			{
				return ((global::haxe.lang.Function) (new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("hungup"), 1006857313)) );
			}
			
			
			case 196420181:
			{
				return ((global::haxe.lang.Function) (new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("blackShop"), 196420181)) );
			}
			
			
			case 127474304:
			{
				return this.taskId;
			}
			
			
			case 918160606:
			{
				return ((global::haxe.lang.Function) (new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("checkPormotByTaskId"), 918160606)) );
			}
			
			
			case 1840611231:
			{
				return ((global::haxe.lang.Function) (new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("deleteCenterPormot"), 1840611231)) );
			}
			
			
			case 1106053875:
			{
				return ((global::haxe.lang.Function) (new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("addPromt"), 1106053875)) );
			}
			
			
			case 1187234288:
			{
				return ((global::haxe.lang.Function) (new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("removePromt"), 1187234288)) );
			}
			
			
			default:
			{
				return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
			}
			
		}
		
	}
	
	
	public override   double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties)
	{
		switch (hash)
		{
			
			case 1269755426:
			{
				return global::haxe.lang.Runtime.toDouble(this.root);
			}
			
			
			case 473105469:
			{
				return ((double) (this.maxLevelExp) );
			}
			
			
			case 300326702:
			{
				return ((double) (this.strengthTime) );
			}
			
			
			case 245840661:
			{
				return this.fireFightingTime;
			}
			
			
			case 1389586690:
			{
				return this.blackShopTime;
			}
			
			
			case 1960951344:
			{
				return global::haxe.lang.Runtime.toDouble(this.leftObj);
			}
			
			
			case 295085426:
			{
				return ((double) (this.LEFT_INIT_ID) );
			}
			
			
			case 1133187843:
			{
				return ((double) (this.CENTER_ADD_ID) );
			}
			
			
			case 1176723589:
			{
				return ((double) (this.CENTER_DELETE_ID) );
			}
			
			
			case 1213612045:
			{
				return ((double) (this.mark) );
			}
			
			
			case 1373481230:
			{
				return ((double) (this.hungupTime) );
			}
			
			
			default:
			{
				return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
			}
			
		}
		
	}
	
	
	/// <summary>
	/// Calls a method by name hash, converting arguments from `dynargs`. Unknown hashes go to the
	/// base class, and `TimeRunning` has no case.
	/// </summary>
	public override   object __hx_invokeField(string field, int hash, global::Array dynargs)
	{
		unchecked
		{
			switch (hash)
			{
				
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
				
				
				case 787935623:
				{
					// The first argument becomes a nullable int, so passing null reaches
					// `mainInfoOut`'s default of 1.
					this.mainInfoOut(global::haxe.lang.Null<object>.ofDynamic<int>(dynargs[0]), dynargs[1]);
					break;
				}
				
				
				case 1088435754:
				{
					this.event_in(dynargs[0]);
					break;
				}
				
				
				case 1902969669:
				{
					this.initLeftInfo();
					break;
				}
				
				
				case 2003545832:
				{
					this.fireFighting();
					break;
				}
				
				
				case 1839016990:
				{
					this.fireFightingIconShow(global::haxe.lang.Runtime.toInt(dynargs[0]));
					break;
				}
				
				
				case 1598366275:
				{
					this.onLineGift(global::haxe.lang.Runtime.toString(dynargs[0]));
					break;
				}
				
				
				case 233111549:
				{
					this.robNotice(((bool) (dynargs[0]) ));
					break;
				}
				
				
				case 244241025:
				{
					this.strength();
					break;
				}
				
				
				case 1006857313:
				{
					this.hungup();
					break;
				}
				
				
				case 196420181:
				{
					this.blackShop();
					break;
				}
				
				
				case 918160606:
				{
					this.checkPormotByTaskId(global::haxe.lang.Runtime.toString(dynargs[0]));
					break;
				}
				
				
				case 1840611231:
				{
					this.deleteCenterPormot(global::haxe.lang.Runtime.toString(dynargs[0]));
					break;
				}
				
				
				case 1106053875:
				{
					this.addPromt(global::haxe.lang.Runtime.toString(dynargs[0]));
					break;
				}
				
				
				case 1187234288:
				{
					this.removePromt();
					break;
				}
				
				
				default:
				{
					return base.__hx_invokeField(field, hash, dynargs);
				}
				
			}
			
		}
		
		// Every method handled here returns void, so dynamic callers receive null.
		return default(object);
	}
	
	
	/// <summary>
	/// Adds this class's instance field names ahead of the base class's; the static fields and
	/// methods are not listed.
	/// </summary>
	public override   void __hx_getFields(global::Array<object> baseArr)
	{
		baseArr.push("root");
		baseArr.push("maxLevelExp");
		baseArr.push("strengthTime");
		baseArr.push("fireFightingTime");
		baseArr.push("isHaveOpen");
		baseArr.push("isPickUP");
		baseArr.push("blackShopTime");
		baseArr.push("leftObj");
		baseArr.push("LEFT_INIT_ID");
		baseArr.push("CENTER_ADD_ID");
		baseArr.push("CENTER_DELETE_ID");
		baseArr.push("mark");
		baseArr.push("hungupTime");
		baseArr.push("hung");
		baseArr.push("taskId");
		{
			base.__hx_getFields(baseArr);
		}
		
	}
	
	
}
