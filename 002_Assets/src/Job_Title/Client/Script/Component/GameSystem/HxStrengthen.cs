/*
 * Runs the equipment strengthen and deify panel from one shared controller. event_in turns UI
 * events into click handlers or sendCode* requests, which register a loading lock and send JSON;
 * the D_* reply handlers release that lock, raise local equipment levels, restart the cooldown and
 * redraw through InitTag. InitTag reads NowTag, selectedIndex, SelectEquip, LineUpHeros and
 * BagEquips to choose which sample builders run, and InitOut, DesOut and StrengthenOut deliver the
 * results through event_out on root. Static flags carry the deify tip state and the last result
 * between calls. init must run before getEquipsSample, which needs AttrArr, and openStrengthen
 * supplies LineUpHeros.
 */
using haxe.lang;
using haxe.root;

/// <summary>
/// Holds all panel state on the instance returned by instance(), plus the hash-keyed field and
/// method access that the haxe runtime uses for dynamic calls.
/// </summary>
public class HxStrengthen : haxe.lang.HxObject
{
	/// <summary>
	/// Skips __hx_ctor, so none of the instance defaults are applied; __hx_createEmpty uses this
	/// path.
	/// </summary>
	public HxStrengthen(haxe.lang.EmptyObject empty)
	{
	}
	
	/// <summary>
	/// Runs once before the type is first used and clears the four static flags; resultMsg and
	/// m_instance stay null until something sets them.
	/// </summary>
	static HxStrengthen()
	{
		HxStrengthen.isCountdown = false;
		HxStrengthen.promptOpen = false;
		HxStrengthen.IsDeify = false;
		HxStrengthen.IsSuccess = false;
	}
	
	
	/// <summary>
	/// Sets the defaults used by the public constructor: hero 1 selected, no equipment, page 1 and
	/// an empty NowTag, which TimeRunning and D_CoolTime treat as a closed panel. LineUpHeros,
	/// AttrArr and root are not set here; init and openStrengthen supply the first two.
	/// </summary>
	public static void __hx_ctor(HxStrengthen __temp_me278)
	{
		__temp_me278.NotGuide = false;
		__temp_me278.Goldselect = false;
		__temp_me278.SelectEquip = null;
		__temp_me278.PageIndex = 1;
		__temp_me278.NowTag = "";
		__temp_me278.UnTipClearTime = false;
		__temp_me278.selectedIndex = 1;
	}
	
	
	/// <summary>
	/// Public constructor; applies the defaults from __hx_ctor.
	/// </summary>
	public HxStrengthen()
	{
		{
			HxStrengthen.__hx_ctor(this);
		}
	}
	
	
	/// <summary>
	/// Returns the shared controller, creating it on the first call; every later call gets the same
	/// object, so all panel state lives in that one instance.
	/// </summary>
	public static HxStrengthen instance()
	{
		if (HxStrengthen.m_instance == null)
		{
			HxStrengthen.m_instance = new HxStrengthen();
		}
		return HxStrengthen.m_instance;
	}
	
	
	/// <summary>
	/// Stores the deify request payload in the static resultMsg so the tip's confirmation can send
	/// it later. If the tip has already been accepted (promptOpen true), the request goes out at
	/// once; otherwise it waits for the Sure event in event_in, which sends resultMsg. event_in
	/// calls ckeckDeify before this, so the tip decision uses the old promptOpen.
	/// </summary>
	public  virtual void saveMsg(object res)
	{
		HxStrengthen.resultMsg = res;
		if (HxStrengthen.promptOpen)
		{
			this.sendCodeDeify(HxStrengthen.resultMsg);
		}
	}
	
	
	/// <summary>
	/// Packs the current static IsDeify and IsSuccess values into a dynamic object, keyed by the
	/// same hashes getEquipsSample uses for those names, for the RefineResult output. The values
	/// are read at call time, so IsSuccess must already be set, as D_Deify and D_Refine do before
	/// calling.
	/// </summary>
	public  virtual object DeiSuc()
	{
		object result = new haxe.lang.DynamicObject(new Array<int>(new int[]{1090216113, 1579123417}), new Array<object>(new object[]{HxStrengthen.IsDeify, HxStrengthen.IsSuccess}), new Array<int>(new int[0]), new Array<double>(new double[0]));
		return result;
	}
	
	
	/// <summary>
	/// Handles acceptance in the deify tip: turns deify mode on, stores the tip's bool parameter as
	/// promptOpen, redraws the equipment view and hides the tip through DesOut mark 6. The cast
	/// throws if the parameter is not a bool. event_in sends resultMsg right after this returns.
	/// </summary>
	public  virtual void isDeify(object dll)
	{
		HxStrengthen.IsDeify = true;
		// Once this is true, saveMsg sends immediately and ckeckDeify no longer shows the tip.
		HxStrengthen.promptOpen = ((bool) (dll) );
		object sample = this.getDeifySample(null, default(haxe.lang.Null<bool>));
		this.InitTag("Equip");
		this.DesOut(new haxe.lang.Null<int>(6, true), HxStrengthen.promptOpen);
	}
	
	
	/// <summary>
	/// Turns deify mode on and, unless the tip has been accepted before, shows it through DesOut
	/// mark 7 with a sample built for no equipment (selected hero's power, NowTag, formatted
	/// cooldown). The parameter is not read.
	/// </summary>
	public  virtual void ckeckDeify(object @as)
	{
		HxStrengthen.IsDeify = true;
		object sample = this.getDeifySample(null, default(haxe.lang.Null<bool>));
		if (! (HxStrengthen.promptOpen) )
		{
			this.DesOut(new haxe.lang.Null<int>(7, true), sample);
		}
	}
	
	
	/// <summary>
	/// Handles dismissal of the tip: keeps deify mode on and sends the hide event with the current
	/// promptOpen value. Nothing goes to the server, so resultMsg stays stored.
	/// </summary>
	public  virtual void returnInfo(object _val)
	{
		HxStrengthen.IsDeify = true;
		this.DesOut(new haxe.lang.Null<int>(6, true), HxStrengthen.promptOpen);
	}
	
	
	/// <summary>
	/// Counts the cooldown down by the whole seconds in the elapsed milliseconds: coolingTime 10
	/// and _time 1500 gives 9, the remaining 500 ms being dropped. Once the value goes below zero
	/// the controller releases its timer registration; at exactly zero it stays registered for one
	/// more tick. While the panel is open (NowTag not empty) each tick pushes the formatted time to
	/// the CoolingTime output.
	/// </summary>
	public  virtual void TimeRunning(int _time)
	{
		this.coolingTime -= ((int) (System.Math.Floor(( ((double) (_time) ) / 1000 ))) );
		if (this.coolingTime < 0)
		{
			HxTimer.Release(this);
		}
		else
		{
			if (! (string.Equals(this.NowTag, "")) )
			{
				this.InitOut(new haxe.lang.Null<int>(9, true), HxMainPromptBean.getFormatTime(( this.coolingTime * 1000 )), default(haxe.lang.Null<bool>));
			}
		}
	}
	
	
	/// <summary>
	/// Handles the reply to a deify request sent by sendCodeDeify. It releases the Deify loading
	/// lock, refreshes the purse when the reply carries one, sets IsSuccess from successTimes and
	/// restarts the cooldown from intensifyVO.time. On success it raises the stored level of the
	/// affected equipment, drops cached hero attributes, refreshes user info, shows RefineResult
	/// and may advance a quest guide; on failure it shows a notice chosen by status. It always ends
	/// by redrawing with InitTag("Equip").
	/// </summary>
	public  virtual void D_Deify(object _v)
	{
		HxLoading.Release(HxLoading.Deify, new haxe.lang.Null<bool>(false, true));
		// content carries purse, successTimes, status, item and intensifyVO; every later read
		// comes from it.
		object content = haxe.lang.Runtime.getField(_v, "content", 427265337, true);
		if (haxe.lang.Runtime.getField(content, "purse", 1250808991, true) != null)
		{
			HxRoleUser.instance().refreshPurse(haxe.lang.Runtime.getField(haxe.lang.Runtime.getField(_v, "content", 427265337, true), "purse", 1250808991, true));
		}
		// successTimes above zero counts as success; zero or negative takes the status branch
		// further down.
		int successTimes = ((int) (haxe.lang.Runtime.getField_f(content, "successTimes", 1011238659, true)) );
		if (successTimes > 0)
		{
			HxStrengthen.IsSuccess = true;
		}
		else
		{
			HxStrengthen.IsSuccess = false;
		}
		// The cooldown is read on failure as well, so a failed attempt can still start or reset
		// the countdown. Only a positive value registers the timer and sets isCountdown.
		this.coolingTime = ((int) (haxe.lang.Runtime.getField_f(haxe.lang.Runtime.getField(content, "intensifyVO", 866281466, true), "time", 1291635725, true)) );
		if (this.coolingTime > 0)
		{
			HxStrengthen.isCountdown = true;
			HxTimer.Register(this);
		}
		// Shared with the main prompt bean so its cooldown display follows this reply.
		HxMainPromptBean.instance().strengthTime = this.coolingTime;
		if (successTimes > 0)
		{
			// When the reply's item is the selected equipment and the server level is higher, only
			// that item and the selected hero's power change. Otherwise (another item, or a level
			// that is not higher) the item is looked up on each lined-up hero and then in the bag.
			if (string.Equals(this.SelectEquip.id, ((string) (haxe.lang.Runtime.toString(haxe.lang.Runtime.getField(haxe.lang.Runtime.getField(content, "item", 1170195731, true), "id", 23515, true)))) ))
			{
				// Runtime.compare is negative when the local level is lower, e.g. local 12 against
				// server 13.
				if (((int) (haxe.lang.Runtime.compare(((object) (this.SelectEquip.strenthLevel) ), ((object) (((int) (haxe.lang.Runtime.getField_f(haxe.lang.Runtime.getField(content, "intensifyVO", 866281466, true), "level", 1919096196, true)) )) )) )) < 0)
				{
					this.SelectEquip.strenthLevel = ((int) (haxe.lang.Runtime.getField_f(haxe.lang.Runtime.getField(content, "intensifyVO", 866281466, true), "level", 1919096196, true)) );
					// selectedIndex is 1-based, hence the - 1 when indexing LineUpHeros.
					haxe.lang.Runtime.callField(((Hx_Hero_Hero) (this.LineUpHeros[( this.selectedIndex - 1 )]) ), "SetPowerChange", 593588979, ((Array) (new Array<object>(new object[]{0})) ));
				}
				else
				{
					string itemId = ((string) (haxe.lang.Runtime.toString(haxe.lang.Runtime.getField(haxe.lang.Runtime.getField(content, "item", 1170195731, true), "id", 23515, true))) );
					Hx_Equip equip =  default(Hx_Equip);
					{
						int i = 0;
						// Heroes are visited in lineup order; each visited hero gets
						// SetPowerChange(0) before its equipment is checked, and the loop stops at
						// the first hero holding the item, so heroes after it are not marked.
						int length = ((int) (haxe.lang.Runtime.getField_f(( (global::haxe.root.Array) (this.LineUpHeros) ), "length", 520590566, true)) );
						while (( i < length ))
						{
							int index = ( i++ );
							equip = ((Hx_Equip) (haxe.lang.Runtime.callField(haxe.lang.Runtime.getField(( (Hx_Hero_Hero) (this.LineUpHeros[index]) ), "hmodel", 561359425, true), "getEquipById", 763277548, ((Array) (new Array<object>(new object[]{itemId})) ))) );
							haxe.lang.Runtime.callField(( (Hx_Hero_Hero) (this.LineUpHeros[index]) ), "SetPowerChange", 593588979, ((Array) (new Array<object>(new object[]{0})) ));
							// A found item only moves up in level, and the loop ends even when its
							// level was already current.
							if (equip != null)
							{
								if (((int) (haxe.lang.Runtime.compare(((object) (equip.strenthLevel) ), ((object) (((int) (haxe.lang.Runtime.getField_f(haxe.lang.Runtime.getField(content, "intensifyVO", 866281466, true), "level", 1919096196, true)) )) )) )) < 0)
								{
									equip.strenthLevel = ((int) (haxe.lang.Runtime.getField_f(haxe.lang.Runtime.getField(content, "intensifyVO", 866281466, true), "level", 1919096196, true)) );
								}
								
								break;
							}
							
						}
						
					}
					// Not worn by any lined-up hero: the bag copy gets the same raise-only update.
					// If the bag has none either, no level changes locally.
					if (equip == null)
					{
						equip = ((Hx_Equip) (HxBagControl.instance().getGoodById(itemId)) );
						if (equip != null)
						{
							if (((int) (haxe.lang.Runtime.compare(((object) (equip.strenthLevel) ), ((object) (((int) (haxe.lang.Runtime.getField_f(haxe.lang.Runtime.getField(content, "intensifyVO", 866281466, true), "level", 1919096196, true)) )) )) )) < 0)
							{
								equip.strenthLevel = ((int) (haxe.lang.Runtime.getField_f(haxe.lang.Runtime.getField(content, "intensifyVO", 866281466, true), "level", 1919096196, true)) );
							}
							
						}
						
					}
					
				}
				
			}
			
			// Outside the bag tab, the cached attributes of the selected hero are set to null so
			// getEquipsSample recomputes them with the new level instead of reusing the cache.
			if (! (string.Equals(this.NowTag, "bag")) )
			{
				Reflect.setField(this.AttrArr, ((string) (haxe.lang.Runtime.toString(haxe.lang.Runtime.getField(haxe.lang.Runtime.getField(( (Hx_Hero_Hero) (this.LineUpHeros[( this.selectedIndex - 1 )]) ), "hmodel", 561359425, true), "prototypeId", 1124458013, true))) ), null);
			}
			
			// User info is refreshed after every successful reply.
			HxSystemConfigure.instance().refreshUserInfo(default(haxe.lang.Null<int>));
			// Shows the result with the current IsDeify and IsSuccess values; promptOpen is passed
			// as the extra flag.
			this.InitOut(new haxe.lang.Null<int>(10, true), this.DeiSuc(), new haxe.lang.Null<bool>(HxStrengthen.promptOpen, true));
			// Stops getEquipsSample from firing guide events until ClickHero or init clears this.
			this.NotGuide = true;
			object task = HxTaskList.instance().getOnTask();
			// The quest guide advances only when an active task has a non-null, non-empty Id and
			// SelectEquip is at level 20 or above; level 19 does nothing. SelectEquip is read here
			// even when the reply's item was a different one.
			if (((((task != null) && ! (haxe.lang.Runtime.eq(haxe.lang.Runtime.getField(task, "Id", 16379, true), null)) ) && ! (haxe.lang.Runtime.eq(haxe.lang.Runtime.getField(task, "Id", 16379, true), "")) ) && ( this.SelectEquip.strenthLevel >= 20 )))
			{
				HxNewGuide.instance().listenerGuide(HxGuideCondition.ACT_QUEST_TO_FINISH_STATUS, haxe.lang.Runtime.getField(task, "Id", 16379, true));
			}
			
		}
		else
		{
			// Failure notices come from HxTEXT by status; -8 also opens the charge flow, -9
			// re-sends the result view with no notice, and any unlisted status, positive ones
			// included, gets the default notice.
			switch (((int) (haxe.lang.Runtime.getField_f(content, "status", 100394802, true)) ))
			{
				case -2:
				{
					HxMessageManager.Notice(HxTEXT.OneString(150), null);
					break;
				}
				
				
				case -3:
				{
					HxMessageManager.Notice(HxTEXT.OneString(385), null);
					break;
				}
				
				
				case -7:
				{
					HxMessageManager.Notice(HxTEXT.OneString(816), null);
					break;
				}
				
				
				case -8:
				{
					HxMessageManager.Notice(HxTEXT.OneString(130), null);
					HxCharge.CallCharge();
					break;
				}
				
				
				case -9:
				{
					// IsSuccess is false at this point, so the result view reports a failed
					// attempt.
					this.InitOut(new haxe.lang.Null<int>(10, true), this.DeiSuc(), new haxe.lang.Null<bool>(HxStrengthen.promptOpen, true));
					break;
				}
				
				
				case -10:
				{
					HxMessageManager.Notice(HxTEXT.OneString(153), null);
					break;
				}
				
				
				default:
				{
					HxMessageManager.Notice(HxTEXT.OneString(815), null);
					break;
				}
				
			}
			
		}
		
		// Runs after both success and failure, so the equipment list and detail always reflect the
		// reply.
		this.InitTag("Equip");
	}
	
	
	/// <summary>
	/// Handles the reply to a strengthen request from sendCodeStrengthen with the same steps as
	/// D_Deify, but releases the Strengthen loading lock, uses different notice text for -7 and the
	/// default case, and has no -10 case, so -10 gets the default notice. Changes to the shared
	/// steps have to be made in both handlers.
	/// </summary>
	public  virtual void D_Refine(object _v)
	{
		HxLoading.Release(HxLoading.Strengthen, new haxe.lang.Null<bool>(false, true));
		object content = haxe.lang.Runtime.getField(_v, "content", 427265337, true);
		if (haxe.lang.Runtime.getField(content, "purse", 1250808991, true) != null)
		{
			HxRoleUser.instance().refreshPurse(haxe.lang.Runtime.getField(haxe.lang.Runtime.getField(_v, "content", 427265337, true), "purse", 1250808991, true));
		}
		int successTimes = ((int) (haxe.lang.Runtime.getField_f(content, "successTimes", 1011238659, true)) );
		if (successTimes > 0)
		{
			HxStrengthen.IsSuccess = true;
		}
		else
		{
			HxStrengthen.IsSuccess = false;
		}
		// Read before the success check, so a failed strengthen can still restart the countdown.
		this.coolingTime = ((int) (haxe.lang.Runtime.getField_f(haxe.lang.Runtime.getField(content, "intensifyVO", 866281466, true), "time", 1291635725, true)) );
		if (this.coolingTime > 0)
		{
			HxStrengthen.isCountdown = true;
			HxTimer.Register(this);
		}
		HxMainPromptBean.instance().strengthTime = this.coolingTime;
		if (successTimes > 0)
		{
			// Same selected-item, lineup, then bag search as in D_Deify; levels only move up.
			if (string.Equals(this.SelectEquip.id, ((string) (haxe.lang.Runtime.toString(haxe.lang.Runtime.getField(haxe.lang.Runtime.getField(content, "item", 1170195731, true), "id", 23515, true)))) ))
			{
				if (((int) (haxe.lang.Runtime.compare(((object) (this.SelectEquip.strenthLevel) ), ((object) (((int) (haxe.lang.Runtime.getField_f(haxe.lang.Runtime.getField(content, "intensifyVO", 866281466, true), "level", 1919096196, true)) )) )) )) < 0)
				{
					this.SelectEquip.strenthLevel = ((int) (haxe.lang.Runtime.getField_f(haxe.lang.Runtime.getField(content, "intensifyVO", 866281466, true), "level", 1919096196, true)) );
					haxe.lang.Runtime.callField(((Hx_Hero_Hero) (this.LineUpHeros[( this.selectedIndex - 1 )]) ), "SetPowerChange", 593588979, ((Array) (new Array<object>(new object[]{0})) ));
				}
				else
				{
					string itemId = ((string) (haxe.lang.Runtime.toString(haxe.lang.Runtime.getField(haxe.lang.Runtime.getField(content, "item", 1170195731, true), "id", 23515, true))) );
					Hx_Equip equip =  default(Hx_Equip);
					{
						int i = 0;
						int length = ((int) (haxe.lang.Runtime.getField_f(( (global::haxe.root.Array) (this.LineUpHeros) ), "length", 520590566, true)) );
						while (( i < length ))
						{
							int index = ( i++ );
							equip = ((Hx_Equip) (haxe.lang.Runtime.callField(haxe.lang.Runtime.getField(( (Hx_Hero_Hero) (this.LineUpHeros[index]) ), "hmodel", 561359425, true), "getEquipById", 763277548, ((Array) (new Array<object>(new object[]{itemId})) ))) );
							haxe.lang.Runtime.callField(( (Hx_Hero_Hero) (this.LineUpHeros[index]) ), "SetPowerChange", 593588979, ((Array) (new Array<object>(new object[]{0})) ));
							if (equip != null)
							{
								if (((int) (haxe.lang.Runtime.compare(((object) (equip.strenthLevel) ), ((object) (((int) (haxe.lang.Runtime.getField_f(haxe.lang.Runtime.getField(content, "intensifyVO", 866281466, true), "level", 1919096196, true)) )) )) )) < 0)
								{
									equip.strenthLevel = ((int) (haxe.lang.Runtime.getField_f(haxe.lang.Runtime.getField(content, "intensifyVO", 866281466, true), "level", 1919096196, true)) );
								}
								
								break;
							}
							
						}
						
					}
					if (equip == null)
					{
						equip = ((Hx_Equip) (HxBagControl.instance().getGoodById(itemId)) );
						if (equip != null)
						{
							if (((int) (haxe.lang.Runtime.compare(((object) (equip.strenthLevel) ), ((object) (((int) (haxe.lang.Runtime.getField_f(haxe.lang.Runtime.getField(content, "intensifyVO", 866281466, true), "level", 1919096196, true)) )) )) )) < 0)
							{
								equip.strenthLevel = ((int) (haxe.lang.Runtime.getField_f(haxe.lang.Runtime.getField(content, "intensifyVO", 866281466, true), "level", 1919096196, true)) );
							}
							
						}
						
					}
					
				}
				
			}
			
			if (! (string.Equals(this.NowTag, "bag")) )
			{
				// Same cache invalidation as in D_Deify, so the next hero view recomputes
				// attributes.
				Reflect.setField(this.AttrArr, ((string) (haxe.lang.Runtime.toString(haxe.lang.Runtime.getField(haxe.lang.Runtime.getField(( (Hx_Hero_Hero) (this.LineUpHeros[( this.selectedIndex - 1 )]) ), "hmodel", 561359425, true), "prototypeId", 1124458013, true))) ), null);
			}
			
			HxSystemConfigure.instance().refreshUserInfo(default(haxe.lang.Null<int>));
			this.InitOut(new haxe.lang.Null<int>(10, true), this.DeiSuc(), new haxe.lang.Null<bool>(HxStrengthen.promptOpen, true));
			this.NotGuide = true;
			object task = HxTaskList.instance().getOnTask();
			// Quest guide threshold is level 20 of SelectEquip, as in D_Deify.
			if (((((task != null) && ! (haxe.lang.Runtime.eq(haxe.lang.Runtime.getField(task, "Id", 16379, true), null)) ) && ! (haxe.lang.Runtime.eq(haxe.lang.Runtime.getField(task, "Id", 16379, true), "")) ) && ( this.SelectEquip.strenthLevel >= 20 )))
			{
				HxNewGuide.instance().listenerGuide(HxGuideCondition.ACT_QUEST_TO_FINISH_STATUS, haxe.lang.Runtime.getField(task, "Id", 16379, true));
			}
			
		}
		else
		{
			// Differs from D_Deify at -7 and in the default notice; -10 is not handled separately
			// here.
			switch (((int) (haxe.lang.Runtime.getField_f(content, "status", 100394802, true)) ))
			{
				case -2:
				{
					HxMessageManager.Notice(HxTEXT.OneString(150), null);
					break;
				}
				
				
				case -3:
				{
					HxMessageManager.Notice(HxTEXT.OneString(385), null);
					break;
				}
				
				
				case -7:
				{
					HxMessageManager.Notice(HxTEXT.OneString(152), null);
					break;
				}
				
				
				case -8:
				{
					HxMessageManager.Notice(HxTEXT.OneString(130), null);
					HxCharge.CallCharge();
					break;
				}
				
				
				case -9:
				{
					this.InitOut(new haxe.lang.Null<int>(10, true), this.DeiSuc(), new haxe.lang.Null<bool>(HxStrengthen.promptOpen, true));
					break;
				}
				
				
				default:
				{
					HxMessageManager.Notice(HxTEXT.OneString(154), null);
					break;
				}
				
			}
			
		}
		
		// Always redraws the equipment view after the reply.
		this.InitTag("Equip");
	}
	
	
	/// <summary>
	/// Pushes the current cooldown, formatted from seconds scaled to milliseconds, to the
	/// CoolingTime output without changing it.
	/// </summary>
	public  virtual void strengthenCountdown()
	{
		this.InitOut(new haxe.lang.Null<int>(9, true), HxMainPromptBean.getFormatTime(( this.coolingTime * 1000 )), default(haxe.lang.Null<bool>));
	}
	
	
	/// <summary>
	/// Handles the cooldown reply: the whole content value is the remaining time. The main prompt
	/// bean is always updated, its sign counter bumped and its left info rebuilt, even with the
	/// panel closed. Only while the panel is open (NowTag not empty) does a positive value start
	/// the countdown and InitTag(null) redraw everything; if openStrengthen left Show set, that
	/// InitTag call shows the frame.
	/// </summary>
	public  virtual void D_CoolTime(object _v)
	{
		// content is converted with toInt, so the reply body itself is the number, not an object
		// holding it.
		this.coolingTime = ((int) (haxe.lang.Runtime.toInt(haxe.lang.Runtime.getField(_v, "content", 427265337, true))) );
		HxMainPromptBean.instance().strengthTime = this.coolingTime;
		HxMainPromptBean.sign++;
		HxMainPromptBean.instance().initLeftInfo();
		if (! (string.Equals(this.NowTag, "")) )
		{
			if (this.coolingTime > 0)
			{
				HxStrengthen.isCountdown = true;
				HxTimer.Register(this);
			}
			
			this.InitTag(null);
		}
		
	}
	
	
	/// <summary>
	/// Sends a deify request from a payload with Id, Num and Gold, after registering the Deify
	/// loading lock that D_Deify releases. Gold is kept as Goldselect for later samples. The JSON
	/// is built by concatenation: Id "e1", Num 3, Gold true gives {
	/// "equipid":"e1","times":3,"goldmode":true}, with Id quoted and the other two written bare.
	/// The bool cast throws if Gold is not a bool.
	/// </summary>
	public  virtual void sendCodeDeify(object _v)
	{
		HxLoading.Register(HxLoading.Deify, new haxe.lang.Null<bool>(false, true));
		this.Goldselect = ((bool) (haxe.lang.Runtime.getField(_v, "Gold", 792903360, true)) );
		HxMessage msg = new HxMessage();
		msg.code = HxMessageCode.U_DEIFY_EQUIP;
		msg.serverData = ((((("{ \"equipid\":\"" + Std.@string(haxe.lang.Runtime.getField(_v, "Id", 16379, true))) + "\",\"times\":") + Std.@string(haxe.lang.Runtime.getField(_v, "Num", 3905062, true))) + ",\"goldmode\":") + Std.@string(haxe.lang.Runtime.getField(_v, "Gold", 792903360, true))) + "}";
		HxMessageManager.instance().sendMessage(msg.gcontent());
	}
	
	
	/// <summary>
	/// Same request shape as sendCodeDeify under the refine message code, guarded by the Strengthen
	/// loading lock that D_Refine releases.
	/// </summary>
	public  virtual void sendCodeStrengthen(object _v)
	{
		HxLoading.Register(HxLoading.Strengthen, new haxe.lang.Null<bool>(false, true));
		this.Goldselect = ((bool) (haxe.lang.Runtime.getField(_v, "Gold", 792903360, true)) );
		HxMessage msg = new HxMessage();
		msg.code = HxMessageCode.U_REFINE_EQUIP;
		msg.serverData = ((((("{ \"equipid\":\"" + Std.@string(haxe.lang.Runtime.getField(_v, "Id", 16379, true))) + "\",\"times\":") + Std.@string(haxe.lang.Runtime.getField(_v, "Num", 3905062, true))) + ",\"goldmode\":") + Std.@string(haxe.lang.Runtime.getField(_v, "Gold", 792903360, true))) + "}";
		HxMessageManager.instance().sendMessage(msg.gcontent());
	}
	
	
	/// <summary>
	/// Asks the server to clear the cooldown; the message has no payload and no loading lock is
	/// registered for it.
	/// </summary>
	public  virtual void sendCodeClearTime()
	{
		HxMessage msg = new HxMessage();
		msg.code = HxMessageCode.U_TIME_EQUIP;
		HxMessageManager.instance().sendMessage(msg.gcontent());
	}
	
	
	/// <summary>
	/// Requests the remaining cooldown for the current user, with playerId quoted as a JSON string.
	/// </summary>
	public  virtual void sendCodeAskCoolTime()
	{
		HxMessage msg = new HxMessage();
		msg.code = HxMessageCode.D_GET_STRENG_TIME;
		msg.serverData = ("{ \"playerId\":\"" + HxRoleUser.instance().userId) + "\"}" ;
		HxMessageManager.instance().sendMessage(msg.gcontent());
	}
	
	
	/// <summary>
	/// Handles the clear-cooldown reply. It first sends the instruct close event with its flag
	/// false, then checks code: 0 zeroes the cooldown, clears isCountdown, pushes the zero time to
	/// the panel and the main prompt bean, refreshes the purse and shows a success notice; any
	/// other code shows a failure notice and leaves the cooldown running. A still-positive cooldown
	/// re-registers the timer at the end.
	/// </summary>
	public  virtual void D_ClearTime(object _v)
	{
		this.DesOut(new haxe.lang.Null<int>(1, true), new haxe.lang.DynamicObject(new Array<int>(new int[]{892557844, 937565914}), new Array<object>(new object[]{false, "Hide"}), new Array<int>(new int[0]), new Array<double>(new double[0])));
		if (haxe.lang.Runtime.eq(haxe.lang.Runtime.getField(_v, "code", 1103409453, true), 0))
		{
			this.coolingTime = 0;
			HxStrengthen.isCountdown = false;
			this.InitOut(new haxe.lang.Null<int>(9, true), HxMainPromptBean.getFormatTime(( this.coolingTime * 1000 )), default(haxe.lang.Null<bool>));
			HxMainPromptBean.instance().strengthTime = this.coolingTime;
			this.InitTag("Time");
			// On success the reply content is what refreshPurse receives, so it carries the new
			// purse.
			HxRoleUser.instance().refreshPurse(haxe.lang.Runtime.getField(_v, "content", 427265337, true));
			HxMessageManager.Notice(HxTEXT.OneString(148), null);
		}
		else
		{
			HxMessageManager.Notice(HxTEXT.OneString(149), null);
		}
		
		// On success this redraws the detail a second time; on failure it is the only redraw.
		this.InitTag("Time");
		if (this.coolingTime > 0)
		{
			HxTimer.Register(this);
		}
		
	}
	
	
	/// <summary>
	/// Redraws parts of the panel by mark, with null meaning "All". Time refreshes only the detail;
	/// All rebuilds the hero and equipment lists on the Role tab, or the bag list on any other tab,
	/// plus a detail with no equipment; Equip does the same but shows SelectEquip in the detail;
	/// EquipDetail refreshes only the detail. Other marks draw nothing. A pending Show then
	/// releases the Strengthen loading lock, shows the frame and clears Show, so the frame appears
	/// once per open.
	/// </summary>
	public  virtual void InitTag(string mark)
	{
		if (string.Equals(mark, ((string) (null) )))
		{
			mark = "All";
		}
		
		switch (mark)
		{
			case "Time":
			{
				// force false only matters when SelectEquip is null: the no-equipment sample then
				// leaves out Goldselect.
				object timeSample = this.getStrengthenSample(this.SelectEquip, new haxe.lang.Null<bool>(false, true));
				this.InitOut(new haxe.lang.Null<int>(7, true), timeSample, new haxe.lang.Null<bool>(HxStrengthen.promptOpen, true));
				break;
			}
			
			
			case "All":
			{
				if (string.Equals(this.NowTag, "Role"))
				{
					// The Role tab draws hero selection (SelectInit), the hero's worn equipment
					// (EquipInit) and a detail with no equipment; SelectEquip is not shown in this
					// case.
					object heroSample = HxPeopleProperty.getHerosSample(new haxe.lang.Null<int>(this.selectedIndex, true), this.LineUpHeros, null);
					this.InitOut(new haxe.lang.Null<int>(5, true), heroSample, default(haxe.lang.Null<bool>));
					heroSample = this.getEquipsSample(null, new haxe.lang.Null<int>(this.selectedIndex, true));
					this.InitOut(new haxe.lang.Null<int>(6, true), heroSample, new haxe.lang.Null<bool>(HxStrengthen.promptOpen, true));
					heroSample = this.getStrengthenSample(null, default(haxe.lang.Null<bool>));
					this.InitOut(new haxe.lang.Null<int>(7, true), heroSample, new haxe.lang.Null<bool>(HxStrengthen.promptOpen, true));
				}
				else
				{
					// Non-Role tabs advance the custom guide step before drawing the bag.
					HxNewGuide.instance().listenerGuide(HxGuideCondition.PARAMS_CUSTOM, HxGuideCondition.PARAMS_NEXT);
					object bagSample = this.getBagEquipSample();
					this.InitOut(new haxe.lang.Null<int>(8, true), bagSample, new haxe.lang.Null<bool>(HxStrengthen.promptOpen, true));
					bagSample = this.getStrengthenSample(null, default(haxe.lang.Null<bool>));
					this.InitOut(new haxe.lang.Null<int>(7, true), bagSample, new haxe.lang.Null<bool>(HxStrengthen.promptOpen, true));
				}
				
				break;
			}
			
			
			case "Equip":
			{
				if (string.Equals(this.NowTag, "Role"))
				{
					object equipSample = this.getEquipsSample(null, new haxe.lang.Null<int>(this.selectedIndex, true));
					this.InitOut(new haxe.lang.Null<int>(6, true), equipSample, new haxe.lang.Null<bool>(HxStrengthen.promptOpen, true));
					equipSample = this.getStrengthenSample(this.SelectEquip, default(haxe.lang.Null<bool>));
					this.InitOut(new haxe.lang.Null<int>(7, true), equipSample, new haxe.lang.Null<bool>(HxStrengthen.promptOpen, true));
				}
				else
				{
					HxNewGuide.instance().listenerGuide(HxGuideCondition.PARAMS_CUSTOM, HxGuideCondition.PARAMS_NEXT);
					object bagEquipSample = this.getBagEquipSample();
					this.InitOut(new haxe.lang.Null<int>(8, true), bagEquipSample, new haxe.lang.Null<bool>(HxStrengthen.promptOpen, true));
					bagEquipSample = this.getStrengthenSample(this.SelectEquip, default(haxe.lang.Null<bool>));
					this.InitOut(new haxe.lang.Null<int>(7, true), bagEquipSample, new haxe.lang.Null<bool>(HxStrengthen.promptOpen, true));
				}
				
				break;
			}
			
			
			// Both tabs draw the same detail; only the bag side also advances the guide.
			case "EquipDetail":
			{
				if (string.Equals(this.NowTag, "Role"))
				{
					object detailSample = this.getStrengthenSample(this.SelectEquip, default(haxe.lang.Null<bool>));
					this.InitOut(new haxe.lang.Null<int>(7, true), detailSample, new haxe.lang.Null<bool>(HxStrengthen.promptOpen, true));
				}
				else
				{
					HxNewGuide.instance().listenerGuide(HxGuideCondition.PARAMS_CUSTOM, HxGuideCondition.PARAMS_NEXT);
					object bagDetailSample = this.getStrengthenSample(this.SelectEquip, default(haxe.lang.Null<bool>));
					this.InitOut(new haxe.lang.Null<int>(7, true), bagDetailSample, new haxe.lang.Null<bool>(HxStrengthen.promptOpen, true));
				}
				
				break;
			}
			
		}
		
		if (this.Show)
		{
			HxLoading.Release(HxLoading.Strengthen, default(haxe.lang.Null<bool>));
			this.StrengthenOut(new haxe.lang.Null<int>(3, true), null);
			this.Show = false;
		}
		
	}
	
	
	/// <summary>
	/// Selects equipment from a click payload whose Index field gives the position. On the Role tab
	/// the index is a UI location mapped through HxConstant.UILocToEquipCode into the selected
	/// hero's equipment list; on other tabs it indexes BagEquips as built by the last
	/// getBagEquipSample, so the two must stay in step. Equipment below level 20 also raises the
	/// click-goods guide with its prototype id.
	/// </summary>
	public  virtual void ClickEquip(object Id)
	{
		int index = ((int) (haxe.lang.Runtime.toInt(haxe.lang.Runtime.getField(Id, "Index", 1363282674, true))) );
		if (string.Equals(this.NowTag, "Role"))
		{
			// equipList() is fetched and then read through __get with the mapped equipment code.
			this.SelectEquip = ((Hx_Equip) (haxe.lang.Runtime.callField(haxe.lang.Runtime.callField(haxe.lang.Runtime.getField(( (Hx_Hero_Hero) (this.LineUpHeros[( this.selectedIndex - 1 )]) ), "hmodel", 561359425, true), "equipList", 616052526, ((Array) (null) )), "__get", 1915412854, ((Array) (new Array<object>(new object[]{HxConstant.UILocToEquipCode(index)})) ))) );
		}
		else
		{
			this.SelectEquip = ((Hx_Equip) (this.BagEquips[index]) );
		}
		
		// The payload object itself is kept as MarkId and returned in the detail sample; an empty
		// slot leaves SelectEquip null and this assignment throws.
		this.SelectEquip.MarkId = Id;
		this.InitTag("EquipDetail");
		if (this.SelectEquip.strenthLevel < 20)
		{
			HxNewGuide.instance().listenerGuide(HxGuideCondition.ACT_CLICK_GOODS, this.SelectEquip.protoId);
		}
		
	}
	
	
	/// <summary>
	/// Switches tab and redraws everything; InitTag only distinguishes "Role" from other tags.
	/// </summary>
	public  virtual void ClickTag(string tag)
	{
		this.NowTag = tag;
		this.InitTag(null);
	}
	
	
	/// <summary>
	/// Selects a lined-up hero by 1-based position; a missing value becomes 0, and anything outside
	/// 1..LineUpHeros.length is ignored, e.g. 4 with three heroes. A valid choice clears the
	/// selected equipment, re-enables guide events in getEquipsSample and redraws the whole panel.
	/// </summary>
	public  virtual void ClickHero(haxe.lang.Null<int> __temp_Select269)
	{
		int _Select = ( (! (__temp_Select269.hasValue)) ? (0) : (__temp_Select269.value) );
		// Runtime.compare greater than zero means _Select exceeds the lineup length.
		if (((( haxe.lang.Runtime.compare(((object) (_Select) ), ((object) (((int) (haxe.lang.Runtime.getField_f(( (global::haxe.root.Array) (this.LineUpHeros) ), "length", 520590566, true)) )) )) ) > 0) || (( _Select < 1 ))))
		{
			return;
		}
		
		this.NotGuide = false;
		this.selectedIndex = _Select;
		this.SelectEquip = null;
		this.InitTag(null);
	}
	
	
	/// <summary>
	/// Prepares the panel without drawing it: a null Tag becomes "Role" and a missing show flag
	/// becomes false. Selection is reset to the first hero with no equipment, the full lineup is
	/// reloaded and the cooldown is requested; the later InitTag consumes Show.
	/// </summary>
	public  virtual void openStrengthen(haxe.lang.Null<bool> __temp_show270, string Tag)
	{
		if (string.Equals(Tag, ((string) (null) )))
		{
			Tag = "Role";
		}
		
		bool _show = ( (! (__temp_show270.hasValue)) ? (false) : (__temp_show270.value) );
		this.NowTag = Tag;
		this.Show = _show;
		this.selectedIndex = 1;
		this.SelectEquip = null;
		// The lineup list is replaced on each open, so indices from an earlier session do not
		// carry over.
		this.LineUpHeros = Hx_Hero_HeroManager.instance().getLineUpHerosAll();
		this.sendCodeAskCoolTime();
	}
	
	
	/// <summary>
	/// Builds the detail sample for deify mode. With no equipment it returns a small sample: the
	/// selected hero's combat power, NowTag, formatted cooldown, an empty icon and, when force is
	/// true or not given, Goldselect. With equipment it adds name, icon point, part name, quality
	/// colors, level limits and the copper cost for the current level; maxflag marks reaching
	/// maxForceLevel and maxmyth marks GoldLevel equal to maxGoldMaxLevel. The hero at
	/// selectedIndex must exist, since its combat power is always read.
	/// </summary>
	public  virtual object getDeifySample(Hx_Equip Equip, haxe.lang.Null<bool> __temp_force271)
	{
		bool force = ( (! (__temp_force271.hasValue)) ? (true) : (__temp_force271.value) );
		if (Equip == null)
		{
			string coolTime = HxMainPromptBean.getFormatTime(( this.coolingTime * 1000 ));
			object power = haxe.lang.Runtime.callField(((Hx_Hero_Hero) (this.LineUpHeros[( this.selectedIndex - 1 )]) ), "getSumAttribute", 235401927, ((Array) (new Array<object>(new object[]{HxHeroAttributeKey.ATTR_COMBAT_POWER})) ));
			object emptyUV = Hx_Goods_Goods.getEmpty();
			object sample = new haxe.lang.DynamicObject(new Array<int>(new int[]{316735838, 331515312, 803493184, 936769581, 937565914, 2078000880}), new Array<object>(new object[]{null, power, this.NowTag, coolTime, true, emptyUV}), new Array<int>(new int[0]), new Array<double>(new double[0]));
			if (force)
			{
				haxe.lang.Runtime.setField(sample, "Goldselect", 355559868, ((object) (this.Goldselect) ));
			}
			
			return sample;
		}
		
		string name = ((string) (Equip.getName()) );
		object point = Equip.getPoint();
		string part = ((string) (HxEquipConstant.getPartName(Equip.Epart())) );
		string color = ((string) (HxConstant.getColorbyIndex(Equip.getQuality())) );
		string Ecolor = ((string) (HxConstant.getEColorbyIndex(Equip.getQuality())) );
		int max = ((int) (Equip.maxForceLevel()) );
		int level = ((int) (Equip.getUseLevel()) );
		bool line = ( Equip.strenthLevel >= Equip.maxForceLevel() );
		bool line2 = ( Equip.GoldLevel == Equip.maxGoldMaxLevel() );
		string nowproperty = ((string) (((("<s:0.048><c:ffffff>" + Equip.attrName()) + " <c:FFFF00>+") + Std.@string(( Equip.getBaseAttribute() + Equip.getReinforceValue(Equip.Epart(), default(haxe.lang.Null<int>)) )))) );
		double copper = ((double) (Equip.calStrenthCopper(Equip.strenthLevel)) );
		double time = ((double) (( ( ((int) (Equip.getUseLevel()) ) * 0 ) + 0.15 )) );
		object company = haxe.lang.Runtime.callField(((Hx_Hero_Hero) (this.LineUpHeros[( this.selectedIndex - 1 )]) ), "getSumAttribute", 235401927, ((Array) (new Array<object>(new object[]{HxHeroAttributeKey.ATTR_COMBAT_POWER})) ));
		string Ctime = HxMainPromptBean.getFormatTime(( this.coolingTime * 1000 ));
		double AHour_coolingtime = 0;
		// Cooldown divided by 6 and floored, never below 1: 30 gives 5, 4 gives 1.
		double _AHour_coolingtime = ((int) (System.Math.Floor(( ((double) (this.coolingTime) ) / 6 ))) );
		AHour_coolingtime = ((( _AHour_coolingtime > 1 )) ? (_AHour_coolingtime) : (1) );
		// Hashes in each array are kept in ascending order, with each value at the same position
		// as its hash; adding a field means inserting both at the matching spot.
		object res = new haxe.lang.DynamicObject(new Array<int>(new int[]{99222645, 158312565, 295513247, 316735838, 331515312, 715517887, 803493184, 869834347, 936769581, 937565914, 1494562896, 1569317187, 1572840580, 1921525151, 2078000880}), new Array<object>(new object[]{nowproperty, "", color, Equip.MarkId, company, "", this.NowTag, name, Ctime, false, line, Ecolor, line2, part, point}), new Array<int>(new int[]{176021879, 792903360, 1103015427, 1199526495, 1887859924, 1982997600, 2089879514}), new Array<double>(new double[]{copper, AHour_coolingtime, time, ( ( (double) (0) ) ), level, max, Equip.strenthLevel}));
		// Unless maxmyth is set, StrengthenProperty previews the attribute at strenthLevel + 2
		// through getReinforceValue; at level 0 it previews twice the base attribute instead. At
		// maxmyth it shows a fixed HxTEXT string.
		if (! (((bool) (haxe.lang.Runtime.getField(res, "maxmyth", 1572840580, true)) )))
		{
			haxe.lang.Runtime.setField(res, "StrengthenProperty", 715517887, ((object) (((("<s:0.048><c:ffffff>" + Equip.attrName()) + " <c:FFFF00>+") + Std.@string(Equip.getReinforceValue(Equip.Epart(), new haxe.lang.Null<int>(Equip.strenthLevel + 2, true))))) ));
			if (Equip.strenthLevel == 0)
			{
				haxe.lang.Runtime.setField(res, "StrengthenProperty", 715517887, ((object) (((("<s:0.048><c:ffffff>" + Equip.attrName()) + " <c:FFFF00>+") + Std.@string(( Equip.getBaseAttribute() * 2 )))) ));
			}
			
		}
		else
		{
			haxe.lang.Runtime.setField(res, "StrengthenProperty", 715517887, ((object) (("<s:0.048><c:ffffff>" + HxTEXT.OneString(814))) ));
		}
		
		// Equipment still below maxForceLevel turns the static IsDeify off, which DeiSuc then
		// reports.
		if (! (((bool) (haxe.lang.Runtime.getField(res, "maxflag", 1494562896, true)) )))
		{
			HxStrengthen.IsDeify = false;
		}
		
		return res;
	}
	
	
	/// <summary>
	/// Builds the detail sample for strengthening, the one InitTag sends to PropInit. The
	/// no-equipment branch matches getDeifySample. With equipment, maxflag is strenthLevel &gt;=
	/// maxForceLevel and maxmyth is strenthLevel equal to maxForceLevel + maxDeifyLevel; numeric
	/// fields add a rate, the levels above the force cap and a cooldown count whose divisor depends
	/// on the cap.
	/// </summary>
	public  virtual object getStrengthenSample(Hx_Equip Equip, haxe.lang.Null<bool> __temp_force272)
	{
		bool force = ( (! (__temp_force272.hasValue)) ? (true) : (__temp_force272.value) );
		if (Equip == null)
		{
			string coolTime = HxMainPromptBean.getFormatTime(( this.coolingTime * 1000 ));
			object power = haxe.lang.Runtime.callField(((Hx_Hero_Hero) (this.LineUpHeros[( this.selectedIndex - 1 )]) ), "getSumAttribute", 235401927, ((Array) (new Array<object>(new object[]{HxHeroAttributeKey.ATTR_COMBAT_POWER})) ));
			object emptyUV = Hx_Goods_Goods.getEmpty();
			// Same no-equipment sample as in getDeifySample.
			object sample = new haxe.lang.DynamicObject(new Array<int>(new int[]{316735838, 331515312, 803493184, 936769581, 937565914, 2078000880}), new Array<object>(new object[]{null, power, this.NowTag, coolTime, true, emptyUV}), new Array<int>(new int[0]), new Array<double>(new double[0]));
			if (force)
			{
				haxe.lang.Runtime.setField(sample, "Goldselect", 355559868, ((object) (this.Goldselect) ));
			}
			
			return sample;
		}
		
		string name = ((string) (Equip.getName()) );
		object point = Equip.getPoint();
		string part = ((string) (HxEquipConstant.getPartName(Equip.Epart())) );
		string color = ((string) (HxConstant.getColorbyIndex(Equip.getQuality())) );
		string Ecolor = ((string) (HxConstant.getEColorbyIndex(Equip.getQuality())) );
		int max = ((int) (Equip.maxForceLevel()) );
		int level = ((int) (Equip.getUseLevel()) );
		bool line = ( Equip.strenthLevel >= Equip.maxForceLevel() );
		bool line2 = ( Equip.strenthLevel == Equip.maxDeifyLevel() + Equip.maxForceLevel() );
		// Levels past the force cap, else 0: cap 80 with level 85 gives 5, level 60 gives 0.
		int line3 = ( ( Equip.strenthLevel < Equip.maxForceLevel() ) ? (0) : (Equip.strenthLevel - Equip.maxForceLevel()) );
		string nowproperty = ((string) (((("<s:0.048><c:ffffff>" + Equip.attrName()) + " <c:FFFF00>+") + Std.@string(( Equip.getBaseAttribute() + Equip.getReinforceValue(Equip.Epart(), default(haxe.lang.Null<int>)) )))) );
		double copper = ((double) (Equip.calStrenthCopper(Equip.strenthLevel)) );
		int forcerate = 0;
		// At or past the cap the rate is fixed at 15. Below it the rate is 100 minus (strenthLevel
		// - 40) clamped to 0..20: level 30 gives 100, level 50 gives 90, level 70 gives 80.
		if (Equip.strenthLevel >= Equip.maxForceLevel())
		{
			forcerate = 15;
		}
		else
		{
			double _forcerate = 0;
			double _forcerate2 = 0;
			double _forcerate3 = ( Equip.strenthLevel - 40 );
			_forcerate2 = ((( _forcerate3 < 20 )) ? (_forcerate3) : (20));
			_forcerate = ((( _forcerate2 > 0 )) ? (_forcerate2) : (0));
			double _forcerate4 = System.Math.Floor(( 100 - _forcerate ));
			forcerate = ((int) (_forcerate4) );
		}
		
		object company = haxe.lang.Runtime.callField(((Hx_Hero_Hero) (this.LineUpHeros[( this.selectedIndex - 1 )]) ), "getSumAttribute", 235401927, ((Array) (new Array<object>(new object[]{HxHeroAttributeKey.ATTR_COMBAT_POWER})) ));
		string Ctime = HxMainPromptBean.getFormatTime(( this.coolingTime * 1000 ));
		double AHour_coolingtime = 0;
		// Cooldown count is floored with a minimum of 1, divided by 6 at or past the cap and by
		// 360 below it: coolingTime 720 gives 120 or 2.
		if (Equip.strenthLevel >= Equip.maxForceLevel())
		{
			double _AHour_coolingtime = ((int) (System.Math.Floor(( ((double) (this.coolingTime) ) / 6 ))) );
			AHour_coolingtime = ((( _AHour_coolingtime > 1 )) ? (_AHour_coolingtime) : (1));
		}
		else
		{
			double _AHour_coolingtime2 = ((int) (System.Math.Floor(( ((double) (this.coolingTime) ) / 360 ))) );
			AHour_coolingtime = ((( _AHour_coolingtime2 > 1 )) ? (_AHour_coolingtime2) : (1));
		}
		
		object res = new haxe.lang.DynamicObject(new Array<int>(new int[]{99222645, 158312565, 295513247, 316735838, 331515312, 715517887, 803493184, 869834347, 936769581, 937565914, 1494562896, 1569317187, 1572840580, 1921525151, 2078000880}), new Array<object>(new object[]{nowproperty, "", color, Equip.MarkId, company, "", this.NowTag, name, Ctime, false, line, Ecolor, line2, part, point}), new Array<int>(new int[]{176021879, 792903360, 1103015427, 1146261097, 1199526495, 1887859924, 1982997600, 2089879514}), new Array<double>(new double[]{copper, AHour_coolingtime, forcerate, line3, ( ( (double) (0) ) ), level, max, Equip.strenthLevel}));
		// StrengthenProperty previews strenthLevel + 2, or twice the base at level 0, whenever
		// maxmyth is false. At maxmyth it shows a fixed HxTEXT string only when the level also
		// equals maxForceLevel; otherwise the field keeps its empty initial value.
		if (! (((bool) (haxe.lang.Runtime.getField(res, "maxflag", 1494562896, true)) )))
		{
			haxe.lang.Runtime.setField(res, "StrengthenProperty", 715517887, ((object) (((("<s:0.048><c:ffffff>" + Equip.attrName()) + " <c:FFFF00>+") + Std.@string(Equip.getReinforceValue(Equip.Epart(), new haxe.lang.Null<int>(Equip.strenthLevel + 2, true))))) ));
			if (Equip.strenthLevel == 0)
			{
				haxe.lang.Runtime.setField(res, "StrengthenProperty", 715517887, ((object) (((("<s:0.048><c:ffffff>" + Equip.attrName()) + " <c:FFFF00>+") + Std.@string(( Equip.getBaseAttribute() * 2 )))) ));
			}
			
		}
		else
		{
			if ((((bool) (haxe.lang.Runtime.getField(res, "maxflag", 1494562896, true)) ) && ! (((bool) (haxe.lang.Runtime.getField(res, "maxmyth", 1572840580, true)) ))))
			{
				haxe.lang.Runtime.setField(res, "StrengthenProperty", 715517887, ((object) (((("<s:0.048><c:ffffff>" + Equip.attrName()) + " <c:FFFF00>+") + Std.@string(Equip.getReinforceValue(Equip.Epart(), new haxe.lang.Null<int>(Equip.strenthLevel + 2, true))))) ));
				if (Equip.strenthLevel == 0)
				{
					haxe.lang.Runtime.setField(res, "StrengthenProperty", 715517887, ((object) (((("<s:0.048><c:ffffff>" + Equip.attrName()) + " <c:FFFF00>+") + Std.@string(( Equip.getBaseAttribute() * 2 )))) ));
				}
				
			}
			else
			{
				if (Equip.strenthLevel == Equip.maxForceLevel())
				{
					haxe.lang.Runtime.setField(res, "StrengthenProperty", 715517887, ((object) (("<s:0.048><c:ffffff>" + HxTEXT.OneString(147))) ));
				}
				
			}
			
		}
		
		// As in getDeifySample, equipment below the force cap turns IsDeify off.
		if (! (((bool) (haxe.lang.Runtime.getField(res, "maxflag", 1494562896, true)) )))
		{
			HxStrengthen.IsDeify = false;
		}
		
		return res;
	}
	
	
	/// <summary>
	/// Reloads BagEquips and builds one entry per item with its id and list index, its level, icon
	/// point, combine value and two complementary flags: at or below maxForceLevel under the
	/// IsSuccess key and above it under the IsDeify key, so exactly one is true. The list is
	/// wrapped with an empty icon and the stored PageIndex. An empty bag yields an empty list.
	/// </summary>
	public  virtual object getBagEquipSample()
	{
		this.BagEquips = ((Array) (HxBagControl.getEquips()) );
		object res = new Array<object>(new object[]{});
		Hx_Equip temp =  default(Hx_Equip);
		{
			int i = 0;
			int count = ((int) (haxe.lang.Runtime.getField_f(( (global::haxe.root.Array) (this.BagEquips) ), "length", 520590566, true)) );
			while (( i < count ))
			{
				int j = ( i++ );
				temp = ((Hx_Equip) (this.BagEquips[j]) );
				object tempObject =  null;
				bool tempz = ( temp.strenthLevel <= temp.maxForceLevel() );
				bool tempz1 = ( temp.strenthLevel > temp.maxForceLevel() );
				object point = temp.getPoint();
				int combine = ((int) (temp.CombineAble()) );
				// The nested object pairs the item id with its list index j, which ClickEquip
				// later reads back as Index.
				tempObject = new haxe.lang.DynamicObject(new Array<int>(new int[]{316735838, 1090216113, 1579123417, 2078000880}), new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[]{16379}), new Array<object>(new object[]{temp.id}), new Array<int>(new int[]{1363282674}), new Array<double>(new double[]{j})), tempz1, tempz, point}), new Array<int>(new int[]{93357412, 1199526495}), new Array<double>(new double[]{temp.strenthLevel, combine}));
				haxe.lang.Runtime.callField(( res ), "push", 1247875546, ((Array) (new Array<object>(new object[]{tempObject})) ));
			}
			
		}
		object result =  null;
		object emptyUV = Hx_Goods_Goods.getEmpty();
		result = new haxe.lang.DynamicObject(new Array<int>(new int[]{337193486, 1955428323}), new Array<object>(new object[]{emptyUV, res}), new Array<int>(new int[]{100553251}), new Array<double>(new double[]{this.PageIndex}));
		return result;
	}
	
	
	/// <summary>
	/// Builds the Role-tab view of one lined-up hero: six equipment slots, quality colors, star,
	/// career, name, level, combat attributes and flags. Attributes come from the AttrArr cache
	/// keyed by prototypeId, computed with getAttributes(false) and stored on a miss or a null
	/// entry. Unless NotGuide is set, it fires the close-panel guide step and, for hero 1 with
	/// something in its first slot, the force-panel guide.
	/// </summary>
	public  virtual object getEquipsSample(string id, haxe.lang.Null<int> __temp_selec273)
	{
		int _selected = ( (! (__temp_selec273.hasValue)) ? (0) : (__temp_selec273.value) );
		Hx_Hero_Hero copyheros =  default(Hx_Hero_Hero);
		// A null id with 1 <= _selected <= length picks that hero, e.g. 2 of 3; 0, 4 or a non-null
		// id fall back to index 0.
		if ((((string.Equals(id, ((string) (null) ))) && ( _selected > 0 )) && ( haxe.lang.Runtime.compare(((object) (((int) (haxe.lang.Runtime.getField_f(( (global::haxe.root.Array) (this.LineUpHeros) ), "length", 520590566, true)) )) ), ((object) (_selected)) ) >= 0 )))
		{
			int index = ( _selected - 1 );
			copyheros = ((Hx_Hero_Hero) (this.LineUpHeros[index]) );
		}
		else
		{
			copyheros = ((Hx_Hero_Hero) (this.LineUpHeros[0]) );
		}
		
		object res = new haxe.lang.DynamicObject(new Array<int>(new int[]{}), new Array<object>(new object[]{}), new Array<int>(new int[]{}), new Array<double>(new double[]{}));
		Array equip = new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[]{}), new Array<object>(new object[]{}), new Array<int>(new int[]{}), new Array<double>(new double[]{})), new haxe.lang.DynamicObject(new Array<int>(new int[]{}), new Array<object>(new object[]{}), new Array<int>(new int[]{}), new Array<double>(new double[]{})), new haxe.lang.DynamicObject(new Array<int>(new int[]{}), new Array<object>(new object[]{}), new Array<int>(new int[]{}), new Array<double>(new double[]{})), new haxe.lang.DynamicObject(new Array<int>(new int[]{}), new Array<object>(new object[]{}), new Array<int>(new int[]{}), new Array<double>(new double[]{})), new haxe.lang.DynamicObject(new Array<int>(new int[]{}), new Array<object>(new object[]{}), new Array<int>(new int[]{}), new Array<double>(new double[]{})), new haxe.lang.DynamicObject(new Array<int>(new int[]{}), new Array<object>(new object[]{}), new Array<int>(new int[]{}), new Array<double>(new double[]{}))});
		// Maps equipment slots 1..6 to UI positions: slot 1 to 1, 2 to 3, 3 to 2, 4 to 5, 5 to 4
		// and 6 to 0. Empty slots keep an empty object at their position.
		Array<int> order = new Array<int>(new int[]{1, 3, 2, 5, 4, 0});
		object temp =  null;
		{
			int slot = 1;
			while (( slot < 7 ))
			{
				int i = ( slot++ );
				temp = new haxe.lang.DynamicObject(new Array<int>(new int[]{}), new Array<object>(new object[]{}), new Array<int>(new int[]{}), new Array<double>(new double[]{}));
				// A slot entry is filled only when its id is non-null; the two level flags below
				// are complementary, as in getBagEquipSample.
				if (! (haxe.lang.Runtime.eq(haxe.lang.Runtime.getField(copyheros.hmodel.equipList()[i], "id", 23515, false), null)))
				{
					Hx_Equip temp1 = ((Hx_Equip) (copyheros.hmodel.equipList()[i]) );
					haxe.lang.Runtime.setField(temp, "Id", 16379, ((object) (temp1.id) ));
					haxe.lang.Runtime.setField(temp, "Level", 93357412, ((object) (temp1.strenthLevel) ));
					haxe.lang.Runtime.setField(temp, "IsSuccess", 1579123417, ((object) (( temp1.strenthLevel <= temp1.maxForceLevel() )) ));
					haxe.lang.Runtime.setField(temp, "IsDeify", 1090216113, ((object) (( temp1.strenthLevel > temp1.maxForceLevel() )) ));
					haxe.lang.Runtime.setField(temp, "HeadPoint", 2078000880, temp1.getPoint());
					haxe.lang.Runtime.setField(temp, "Combine", 1199526495, ((object) (temp1.CombineAble()) ));
				}
				
				equip[order[( i - 1 )]] = temp;
			}
			
		}
		haxe.lang.Runtime.setField(res, "Equip", 95438480, ((object) (equip) ));
		haxe.lang.Runtime.setField(res, "Quality", 295513247, ((object) (HxConstant.getColorbyIndex(copyheros.getQuality())) ));
		haxe.lang.Runtime.setField(res, "Color", 1569317187, ((object) (HxConstant.getEColorbyIndex(copyheros.getQuality())) ));
		haxe.lang.Runtime.setField(res, "Star", 926224370, ((object) (copyheros.hmodel.getStar()) ));
		haxe.lang.Runtime.setField(res, "Career", 1869529246, ((object) (copyheros.hmodel.getCareer()) ));
		object heroAttr = null;
		// A stored null counts as a miss, which is how the reply handlers force a recompute after
		// a level change.
		if (Reflect.hasField(((object) (this.AttrArr) ), ((string) (copyheros.hmodel.prototypeId) )) && ! (haxe.lang.Runtime.eq(Reflect.@field(((object) (this.AttrArr) ), ((string) (copyheros.hmodel.prototypeId) )), null)))
		{
			heroAttr = Reflect.@field(((object) (this.AttrArr) ), ((string) (copyheros.hmodel.prototypeId) ));
		}
		else
		{
			// The computed attributes are stored, so later calls reuse them until a reply nulls
			// the entry or the panel closes.
			heroAttr = copyheros.hmodel.getAttributes(new haxe.lang.Null<bool>(false, true));
			Reflect.setField(((object) (this.AttrArr) ), ((string) (copyheros.hmodel.prototypeId) ), ((object) (heroAttr) ));
		}
		
		haxe.lang.Runtime.setField(res, "Ignore", 1197288754, haxe.lang.Runtime.getField(heroAttr, "Ignore", 1197288754, true));
		haxe.lang.Runtime.setField(res, "Crit", 748693626, haxe.lang.Runtime.getField(heroAttr, "Crit", 748693626, true));
		haxe.lang.Runtime.setField(res, "Miss", 859143964, haxe.lang.Runtime.getField(heroAttr, "Miss", 859143964, true));
		// The hero's Hp attribute is exposed under the name Health.
		haxe.lang.Runtime.setField(res, "Health", 832216252, haxe.lang.Runtime.getField(heroAttr, "Hp", 16168, true));
		haxe.lang.Runtime.setField(res, "Attack", 346320872, haxe.lang.Runtime.getField(heroAttr, "Attack", 346320872, true));
		haxe.lang.Runtime.setField(res, "Accuracy", 1500955225, haxe.lang.Runtime.getField(heroAttr, "Accuracy", 1500955225, true));
		haxe.lang.Runtime.setField(res, "Armor", 951656031, haxe.lang.Runtime.getField(heroAttr, "Armor", 951656031, true));
		haxe.lang.Runtime.setField(res, "Speed", 345442151, haxe.lang.Runtime.getField(heroAttr, "Speed", 345442151, true));
		// isTrue also turns IsDeify on every time this sample is built.
		haxe.lang.Runtime.setField(res, "promptOpen", 1486431118, ((object) (HxStrengthen.isTrue()) ));
		haxe.lang.Runtime.setField(res, "Name", 869834347, copyheros.hmodel.getallName());
		haxe.lang.Runtime.setField(res, "Level", 93357412, copyheros.hmodel.getLevel());
		haxe.lang.Runtime.setField(res, "EmptyUV", 337193486, Hx_Goods_Goods.getEmpty());
		// Only the first lined-up hero reports the player's sex; the others get -1.
		haxe.lang.Runtime.setField(res, "Sex", 4150150, ((object) (( ( this.selectedIndex == 1 )) ? (HxRoleUser.instance().getsex()) : (-1)) ));
		if (this.NotGuide)
		{
			return res;
		}
		
		HxNewGuide.instance().listenerGuide(HxGuideCondition.PARAMS_CLOSE_PANEL, HxGuideCondition.PARAMS_NEXT);
		// equip[1] holds slot 1 after the reorder above.
		if (( ( this.selectedIndex == 1 ) && ! (haxe.lang.Runtime.eq(haxe.lang.Runtime.getField(equip[1], "Id", 16379, true), null)) ))
		{
			HxNewGuide.instance().listenerGuide(HxGuideCondition.ACT_PANEL_FORCE, HxGuideCondition.PARAMS_OPEN_PANEL);
		}
		
		return res;
	}
	
	
	/// <summary>
	/// Opens the strengthen window when the main menu reports the force entry as open: with
	/// strengthOpen set it registers the Strengthen loading lock, which InitTag releases once Show
	/// is consumed, and creates the window; otherwise it shows a notice.
	/// </summary>
	public  virtual void MenuOpen()
	{
		if (HxMainMenu.CheckOpen(HxMainMenu.TYPE_FORCE, default(haxe.lang.Null<bool>), default(haxe.lang.Null<int>)))
		{
			if (HxMainMenu.strengthOpen)
			{
				HxLoading.Register(HxLoading.Strengthen, default(haxe.lang.Null<bool>));
				// The window parameter holds this controller and the strengthen window id.
				object _param = new haxe.lang.DynamicObject(new Array<int>(new int[]{3955238}), new Array<object>(new object[]{this}), new Array<int>(new int[]{1570215671}), new Array<double>(new double[]{HxWinIds.WIN_Strengthen}));
				HxCreate.Create(_param, default(haxe.lang.Null<bool>));
			}
			else
			{
				HxMessageManager.Notice(HxTEXT.OneString(41), null);
			}
			
		}
		
	}
	
	
	/// <summary>
	/// Opens the panel on the Role tab with Show set, so the next InitTag makes the frame visible;
	/// Mark is not read.
	/// </summary>
	public  virtual void UICreated(object Mark)
	{
		this.openStrengthen(new haxe.lang.Null<bool>(true, true), null);
	}
	
	
	/// <summary>
	/// Routes UI events by EventNode, then EventFrom, then EventThingsName. Under Strengthen: the
	/// frame head switches tabs; the deify tip accepts (Sure) or dismisses (Hide); the center list
	/// selects equipment or stores the page; the right pane handles the deify tip (player level 60
	/// or above), strengthen, cooldown clearing and help popups; the frame's Hide closes the panel.
	/// Under StrengthenFrame, Left_click from the people list selects a hero. Unmatched events do
	/// nothing.
	/// </summary>
	public  virtual void event_in(object _v)
	{
		if (haxe.lang.Runtime.eq(haxe.lang.Runtime.getField(_v, "EventNode", 434762524, true), "Strengthen"))
		{
			if (haxe.lang.Runtime.eq(haxe.lang.Runtime.getField(_v, "EventFrom", 346197636, true), "UIStrengthenFrameHead"))
			{
				this.ClickTag(((string) (haxe.lang.Runtime.toString(haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true))) ));
			}
			else
			{
				if (haxe.lang.Runtime.eq(haxe.lang.Runtime.getField(_v, "EventFrom", 346197636, true), "UIDeifyTip"))
				{
					object markE = haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
					// isDeify runs first so promptOpen is stored and the view redrawn before the
					// stored request goes out.
					if (haxe.lang.Runtime.eq(markE, "Sure"))
					{
						this.isDeify(haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true));
						this.sendCodeDeify(HxStrengthen.resultMsg);
					}
					else
					{
						if (haxe.lang.Runtime.eq(markE, "Hide"))
						{
							this.returnInfo(haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true));
						}
						
					}
					
				}
				else
				{
					if (haxe.lang.Runtime.eq(haxe.lang.Runtime.getField(_v, "EventFrom", 346197636, true), "UIStrengthenFrameCenter"))
					{
						object mark = haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
						if (haxe.lang.Runtime.eq(mark, "Center_Click"))
						{
							this.ClickEquip(haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true));
						}
						else
						{
							if (haxe.lang.Runtime.eq(mark, "PagePlay"))
							{
								// Only the page number is stored; it goes out with the next bag
								// redraw.
								this.PageIndex = ((int) (haxe.lang.Runtime.toInt(haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true))) );
							}
							
						}
						
					}
					else
					{
						if (haxe.lang.Runtime.eq(haxe.lang.Runtime.getField(_v, "EventFrom", 346197636, true), "UIStrengthenFrameRight"))
						{
							object markF = haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
							if (haxe.lang.Runtime.eq(markF, "DeifyTip"))
							{
								// Order matters: ckeckDeify decides on the tip with the old
								// promptOpen, then saveMsg stores the request and sends it at once
								// only if the tip was already accepted.
								if (( HxRoleUser.instance().getLevel() >= 60 ))
								{
									this.ckeckDeify(haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true));
									this.saveMsg(haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true));
								}
								else
								{
									HxMessageManager.Notice(HxTEXT.OneString(953), null);
								}
								
							}
							else
							{
								if (haxe.lang.Runtime.eq(markF, "Strengthen"))
								{
									this.sendCodeStrengthen(haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true));
								}
								else
								{
									if (haxe.lang.Runtime.eq(markF, "Coolingtime"))
									{
										// The bool parameter decides whether later Coolingshow
										// requests skip the confirmation popup.
										this.UnTipClearTime = ((bool) (haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true)) );
										this.sendCodeClearTime();
									}
									else
									{
										if (haxe.lang.Runtime.eq(markF, "Instruct"))
										{
											if (haxe.lang.Runtime.eq(haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true), "StrengthenShow"))
											{
												// Help popups go through DesOut mark 1 with the
												// event parameter string as their only field.
												haxe.lang.Null<int> desMark = new haxe.lang.Null<int>(1, true);
												object desParam =  null;
												object eventParam = haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true);
												desParam = new haxe.lang.DynamicObject(new Array<int>(new int[]{937565914}), new Array<object>(new object[]{eventParam}), new Array<int>(new int[]{}), new Array<double>(new double[]{}));
												this.DesOut(desMark, desParam);
											}
											else
											{
												if (haxe.lang.Runtime.eq(haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true), "CopperShow"))
												{
													haxe.lang.Null<int> desMark = new haxe.lang.Null<int>(1, true);
													object desParam =  null;
													object eventParam = haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true);
													desParam = new haxe.lang.DynamicObject(new Array<int>(new int[]{937565914}), new Array<object>(new object[]{eventParam}), new Array<int>(new int[]{}), new Array<double>(new double[]{}));
													this.DesOut(desMark, desParam);
												}
												else
												{
													if (haxe.lang.Runtime.eq(haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true), "Coolingshow"))
													{
														// When the player has opted out of the confirmation,
														// Coolingshow clears the cooldown directly.
														if (this.UnTipClearTime)
														{
															this.sendCodeClearTime();
														}
														else
														{
															haxe.lang.Null<int> desMark = new haxe.lang.Null<int>(1, true);
															object desParam =  null;
															double hours = 0;
															// Cooldown divided by 360 and floored, minimum 1:
															// 1000 gives 2, 100 gives 1; the text shows this
															// number followed by an HxTEXT suffix.
															double floorHours = ((int) (System.Math.Floor(( ((double) (this.coolingTime) ) / 360 ))) );
															hours = ((( floorHours > 1 )) ? (floorHours) : (1));
															string text = ((((("<s:0.05><c:ffffff>" + HxTEXT.OneString(146)) + "<c:00ff00>") + Std.@string(hours)) + HxTEXT.OneString(45)));
															object eventParam = haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true);
															desParam = new haxe.lang.DynamicObject(new Array<int>(new int[]{3404210, 937565914}), new Array<object>(new object[]{text, eventParam}), new Array<int>(new int[]{}), new Array<double>(new double[]{}));
															this.DesOut(desMark, desParam);
														}
														
													}
													else
													{
														if (haxe.lang.Runtime.eq(haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true), "Hide"))
														{
															// Sends the instruct close event with its flag true;
															// D_ClearTime sends the same event with false.
															this.DesOut(new haxe.lang.Null<int>(1, true), new haxe.lang.DynamicObject(new Array<int>(new int[]{892557844, 937565914}), new Array<object>(new object[]{true, "Hide"}), new Array<int>(new int[]{}), new Array<double>(new double[]{})));
														}
														
													}
													
												}
												
											}
											
										}
										
									}
									
								}
								
							}
							
						}
						else
						{
							if (haxe.lang.Runtime.eq(haxe.lang.Runtime.getField(_v, "EventFrom", 346197636, true), "StrengthenFrame"))
							{
								object markT = haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
								if (haxe.lang.Runtime.eq(markT, "Hide"))
								{
									// Closing hides the frame and resets page and attribute cache,
									// keeps the gold choice for next time, and empties NowTag so
									// TimeRunning and D_CoolTime stop drawing. The timer
									// registration is left for TimeRunning to release.
									this.StrengthenOut(new haxe.lang.Null<int>(4, true), null);
									this.Goldselect = ((bool) (haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true)) );
									this.NowTag = "";
									HxStrengthen.isCountdown = false;
									HxNewGuide.instance().listenerGuide(HxGuideCondition.ACT_PANEL_FORCE, HxGuideCondition.PARAMS_CLOSE_PANEL);
									HxNewGuide.instance().listenerGuide(HxGuideCondition.PARAMS_CUSTOM, HxGuideCondition.PARAMS_BACK);
								}
								
							}
							
						}
						
					}
					
				}
				
			}
			
		}
		else
		{
			if (haxe.lang.Runtime.eq(haxe.lang.Runtime.getField(_v, "EventNode", 434762524, true), "StrengthenFrame"))
			{
				if (haxe.lang.Runtime.eq(haxe.lang.Runtime.getField(_v, "EventFrom", 346197636, true), "UIStrengthenFramePeople"))
				{
					object markO = haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
					if (haxe.lang.Runtime.eq(markO, "Left_click"))
					{
						// The parameter becomes a nullable int; a missing value turns into 0 in
						// ClickHero and is ignored.
						this.ClickHero(haxe.lang.Null<object>.ofDynamic<int>(haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true)));
					}
					else
					{
						if (haxe.lang.Runtime.eq(markO, ""))
						{
						}
						
					}
					
				}
				else
				{
					if (haxe.lang.Runtime.eq(haxe.lang.Runtime.getField(_v, "EventFrom", 346197636, true), ""))
					{
						object markK = haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
						if (haxe.lang.Runtime.eq(markK, ""))
						{
						}
						
					}
					
				}
				
			}
			
		}
		
	}
	
	
	/// <summary>
	/// Sends a popup event to root through event_out; the mark picks target and command: 1 the
	/// instruct popup, 2 the cooling popup, 4 hiding the right pane, 5 the deify confirmation, 6
	/// hiding and 7 showing the deify tip. A missing mark means 1; 3 and unlisted marks send
	/// nothing. param is passed through unchanged.
	/// </summary>
	public  virtual void DesOut(haxe.lang.Null<int> __temp_mark274, object param)
	{
		int mark = ( (! (__temp_mark274.hasValue)) ? (1) : (__temp_mark274.value) );
		switch (mark)
		{
			case 1:
			{
				// Each event carries EventFrom, EventNode, a "click" value, EventParam and
				// EventThingsName, the same keys event_in reads.
				haxe.lang.Runtime.callField(this.root, "event_out", 55820969, ((Array) (new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new Array<object>(new object[]{"HxStrengthenInstructShowClose", "Strengthen", "click", param, "Instruct"}), new Array<int>(new int[]{}), new Array<double>(new double[]{}))})) ));
				break;
			}
			
			
			case 2:
			{
				haxe.lang.Runtime.callField(this.root, "event_out", 55820969, ((Array) (new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new Array<object>(new object[]{"HxStrengthenFrameRight", "Strengthen", "click", param, "Coolingshow"}), new Array<int>(new int[]{}), new Array<double>(new double[]{}))})) ));
				break;
			}
			
			
			case 4:
			{
				haxe.lang.Runtime.callField(this.root, "event_out", 55820969, ((Array) (new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new Array<object>(new object[]{"HxStrengthenFrameRight", "Strengthen", "click", param, "Hide"}), new Array<int>(new int[]{}), new Array<double>(new double[]{}))})) ));
				break;
			}
			
			
			case 5:
			{
				haxe.lang.Runtime.callField(this.root, "event_out", 55820969, ((Array) (new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new Array<object>(new object[]{"HxDeify", "HxStrengthen", "click", param, "Sure"}), new Array<int>(new int[]{}), new Array<double>(new double[]{}))})) ));
				break;
			}
			
			
			case 6:
			{
				haxe.lang.Runtime.callField(this.root, "event_out", 55820969, ((Array) (new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new Array<object>(new object[]{"HxDeify_Show_Hide", "Strengthen", "click", param, "Hide"}), new Array<int>(new int[]{}), new Array<double>(new double[]{}))})) ));
				break;
			}
			
			
			case 7:
			{
				haxe.lang.Runtime.callField(this.root, "event_out", 55820969, ((Array) (new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new Array<object>(new object[]{"HxDeify_Show_Hide", "Strengthen", "click", param, "Show"}), new Array<int>(new int[]{}), new Array<double>(new double[]{}))})) ));
				break;
			}
			
		}
		
	}
	
	
	/// <summary>
	/// Sends panel content to root by mark: 5 hero selection, 6 equipment, 7 detail, 8 bag, 9
	/// cooldown text, 10 refine result, 11 deify. A missing mark means 1, which like any unlisted
	/// mark sends nothing.
	/// </summary>
	public  virtual void InitOut(haxe.lang.Null<int> __temp_mark275, object param, haxe.lang.Null<bool> __temp_para1276)
	{
		bool para1 = ( (! (__temp_para1276.hasValue)) ? (false) : (__temp_para1276.value) );
		int mark = ( (! (__temp_mark275.hasValue)) ? (1) : (__temp_mark275.value) );
		switch (mark)
		{
			case 5:
			{
				haxe.lang.Runtime.callField(this.root, "event_out", 55820969, ((Array) (new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new Array<object>(new object[]{"HxStrengthenAccept", "Strengthen", "click", param, "SelectInit"}), new Array<int>(new int[]{}), new Array<double>(new double[]{}))})) ));
				break;
			}
			
			
			case 6:
			{
				haxe.lang.Runtime.callField(this.root, "event_out", 55820969, ((Array) (new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new Array<object>(new object[]{"HxStrengthenAccept", "Strengthen", "click", param, "EquipInit"}), new Array<int>(new int[]{}), new Array<double>(new double[]{}))})) ));
				break;
			}
			
			
			case 7:
			{
				haxe.lang.Runtime.callField(this.root, "event_out", 55820969, ((Array) (new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new Array<object>(new object[]{"HxStrengthenAccept", "Strengthen", "click", param, "PropInit"}), new Array<int>(new int[]{}), new Array<double>(new double[]{}))})) ));
				break;
			}
			
			
			case 8:
			{
				haxe.lang.Runtime.callField(this.root, "event_out", 55820969, ((Array) (new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new Array<object>(new object[]{"HxStrengthenAccept", "Strengthen", "click", param, "BagInit"}), new Array<int>(new int[]{}), new Array<double>(new double[]{}))})) ));
				break;
			}
			
			
			case 9:
			{
				haxe.lang.Runtime.callField(this.root, "event_out", 55820969, ((Array) (new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new Array<object>(new object[]{"HxStrengthenAccept", "Strengthen", "click", param, "CoolingTime"}), new Array<int>(new int[]{}), new Array<double>(new double[]{}))})) ));
				break;
			}
			
			
			case 10:
			{
				haxe.lang.Runtime.callField(this.root, "event_out", 55820969, ((Array) (new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new Array<object>(new object[]{"HxStrengthenAccept", "Strengthen", "click", param, "RefineResult"}), new Array<int>(new int[]{}), new Array<double>(new double[]{}))})) ));
				break;
			}
			
			
			case 11:
			{
				haxe.lang.Runtime.callField(this.root, "event_out", 55820969, ((Array) (new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new Array<object>(new object[]{"HxStrengthenAccept", "Strengthen", "click", param, "Deify"}), new Array<int>(new int[]{}), new Array<double>(new double[]{}))})) ));
				break;
			}
			
		}
		
	}
	
	
	/// <summary>
	/// Frame-level events: 3 shows the frame, 4 hides it and resets for the next open, 5 sends a
	/// tab event. A missing mark means 1, which sends nothing.
	/// </summary>
	public  virtual void StrengthenOut(haxe.lang.Null<int> __temp_mark277, object param)
	{
		int mark = ( (! (__temp_mark277.hasValue)) ? (1) : (__temp_mark277.value) );
		switch (mark)
		{
			case 3:
			{
				haxe.lang.Runtime.callField(this.root, "event_out", 55820969, ((Array) (new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new Array<object>(new object[]{"HxStrengthenFrameShowClose", "Strengthen", "click", param, "Show"}), new Array<int>(new int[]{}), new Array<double>(new double[]{}))})) ));
				break;
			}
			
			
			case 4:
			{
				// Case 4 also toggles the main camera, returns to page 1, empties the hero
				// attribute cache and steps the guide back.
				HxMainMenu.instance().cameraCloseOrOpen("SHmain");
				haxe.lang.Runtime.callField(this.root, "event_out", 55820969, ((Array) (new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new Array<object>(new object[]{"HxStrengthenFrameShowClose", "Strengthen", "click", param, "Hide"}), new Array<int>(new int[]{}), new Array<double>(new double[]{}))})) ));
				this.PageIndex = 1;
				this.AttrArr = new haxe.lang.DynamicObject(new Array<int>(new int[]{}), new Array<object>(new object[]{}), new Array<int>(new int[]{}), new Array<double>(new double[]{}));
				HxNewGuide.instance().listenerGuide(HxGuideCondition.PARAMS_CUSTOM, HxGuideCondition.PARAMS_BACK);
				break;
			}
			
			
			case 5:
			{
				haxe.lang.Runtime.callField(this.root, "event_out", 55820969, ((Array) (new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new Array<object>(new object[]{"HxStrengthenFrame", "Strengthen", "click", param, "Tab"}), new Array<int>(new int[]{}), new Array<double>(new double[]{}))})) ));
				break;
			}
			
		}
		
	}
	
	
	/// <summary>
	/// Resets the controller for a fresh session: empty lineup, guide events enabled, gold choices
	/// off, an empty attribute cache and page 1. The static flags, SelectEquip and NowTag are left
	/// as they are.
	/// </summary>
	public  virtual void init()
	{
		this.LineUpHeros = new Array<object>(new object[]{});
		this.NotGuide = false;
		this.GoldBtn = false;
		this.Goldselect = false;
		this.AttrArr = new haxe.lang.DynamicObject(new Array<int>(new int[]{}), new Array<object>(new object[]{}), new Array<int>(new int[]{}), new Array<double>(new double[]{}));
		this.PageIndex = 1;
	}
	
	
	public  virtual void destory()
	{
	}
	
	
	/// <summary>
	/// Numeric setter by field-name hash; only root, selectedIndex, AttrArr, coolingTime and
	/// PageIndex are handled, ints truncated by the cast, and other hashes go to the base class.
	/// </summary>
	public  override double __hx_setField_f(string @field, int hash, double value, bool handleProperties)
	{
		switch (hash)
		{
			case 1269755426:
			{
				return haxe.lang.Runtime.toDouble(this.root = value);
			}
			
			
			case 878081719:
			{
				return ((double) (this.selectedIndex = ((int) (value) )) );
			}
			
			
			case 106976656:
			{
				return haxe.lang.Runtime.toDouble(this.AttrArr = value);
			}
			
			
			case 1575829094:
			{
				return ((double) (this.coolingTime = ((int) (value) )) );
			}
			
			
			case 100553251:
			{
				return ((double) (this.PageIndex = ((int) (value) )) );
			}
			
			
			default:
			{
				return base.__hx_setField_f(field, hash, value, handleProperties);
			}
			
		}
		
	}
	
	
	/// <summary>
	/// Setter for any value by field-name hash, covering all 15 instance fields; bool and Array
	/// casts throw on a wrong type, while int and string fields go through Runtime conversions. No
	/// case here covers the static fields.
	/// </summary>
	public  override object __hx_setField(string @field, int hash, object value, bool handleProperties)
	{
		switch (hash)
		{
			case 1269755426:
			{
				return this.root = value;
			}
			
			
			case 878081719:
			{
				return ( this.selectedIndex = haxe.lang.Runtime.toInt(value) );
			}
			
			
			case 599863594:
			{
				return this.LineUpHeros = ((Array) (value) );
			}
			
			
			case 396210131:
			{
				return this.equipListArr = ((Array) (value) );
			}
			
			
			case 225548152:
			{
				return this.UnTipClearTime = ((bool) (value) );
			}
			
			
			case 106976656:
			{
				return this.AttrArr = value;
			}
			
			
			case 1040879499:
			{
				return this.BagEquips = ((Array) (value) );
			}
			
			
			case 1575829094:
			{
				return this.coolingTime = ((int) (haxe.lang.Runtime.toInt(value)) );
			}
			
			
			case 1537438588:
			{
				return this.GoldBtn = ((bool) (value) );
			}
			
			
			case 1748565764:
			{
				return this.NowTag = haxe.lang.Runtime.toString(value);
			}
			
			
			case 925630749:
			{
				return this.Show = ((bool) (value) );
			}
			
			
			case 100553251:
			{
				return ( this.PageIndex = haxe.lang.Runtime.toInt(value) );
			}
			
			
			case 807432692:
			{
				return this.SelectEquip = ((Hx_Equip) (value) );
			}
			
			
			case 355559868:
			{
				return this.Goldselect = ((bool) (value) );
			}
			
			
			case 95176905:
			{
				return this.NotGuide = ((bool) (value) );
			}
			
			
			default:
			{
				return base.__hx_setField(field, hash, value, handleProperties);
			}
			
		}
		
	}
	
	
	/// <summary>
	/// Getter by hash: field hashes return the value, method hashes return a Closure bound to this
	/// instance so the method can be called later by name; unknown hashes go to the base class.
	/// </summary>
	public  override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
	{
		switch (hash)
		{
			case 612624596:
			{
				return new haxe.lang.Closure(this, "destory", 612624596);
			}
			
			
			case 1169898256:
			{
				return new haxe.lang.Closure(this, "init", 1169898256);
			}
			
			
			case 1269755426:
			{
				return this.root;
			}
			
			
			case 878081719:
			{
				return this.selectedIndex;
			}
			
			
			case 599863594:
			{
				return this.LineUpHeros;
			}
			
			
			case 396210131:
			{
				return this.equipListArr;
			}
			
			
			case 752628068:
			{
				return new haxe.lang.Closure(this, "StrengthenOut", 752628068);
			}
			
			
			case 417107774:
			{
				return new haxe.lang.Closure(this, "InitOut", 417107774);
			}
			
			
			case 603783676:
			{
				return new haxe.lang.Closure(this, "DesOut", 603783676);
			}
			
			
			case 1088435754:
			{
				return new haxe.lang.Closure(this, "event_in", 1088435754);
			}
			
			
			case 944129524:
			{
				return new haxe.lang.Closure(this, "UICreated", 944129524);
			}
			
			
			case 701820201:
			{
				return new haxe.lang.Closure(this, "MenuOpen", 701820201);
			}
			
			
			case 225548152:
			{
				return this.UnTipClearTime;
			}
			
			
			case 106976656:
			{
				return this.AttrArr;
			}
			
			
			case 1656742403:
			{
				return new haxe.lang.Closure(this, "getEquipsSample", 1656742403);
			}
			
			
			case 1040879499:
			{
				return this.BagEquips;
			}
			
			
			case 1490856264:
			{
				return new haxe.lang.Closure(this, "getBagEquipSample", 1490856264);
			}
			
			
			case 1575829094:
			{
				return this.coolingTime;
			}
			
			
			case 1537438588:
			{
				return this.GoldBtn;
			}
			
			
			case 461112746:
			{
				return new haxe.lang.Closure(this, "getStrengthenSample", 461112746);
			}
			
			
			case 75694767:
			{
				return new haxe.lang.Closure(this, "getDeifySample", 75694767);
			}
			
			
			case 1748565764:
			{
				return this.NowTag;
			}
			
			
			case 925630749:
			{
				return this.Show;
			}
			
			
			case 569439636:
			{
				return new haxe.lang.Closure(this, "openStrengthen", 569439636);
			}
			
			
			case 1172145218:
			{
				return new haxe.lang.Closure(this, "ClickHero", 1172145218);
			}
			
			
			case 1180708626:
			{
				return new haxe.lang.Closure(this, "ClickTag", 1180708626);
			}
			
			
			case 100553251:
			{
				return this.PageIndex;
			}
			
			
			case 699615592:
			{
				return new haxe.lang.Closure(this, "ClickEquip", 699615592);
			}
			
			
			case 807432692:
			{
				return this.SelectEquip;
			}
			
			
			case 417351946:
			{
				return new haxe.lang.Closure(this, "InitTag", 417351946);
			}
			
			
			case 2034732319:
			{
				return new haxe.lang.Closure(this, "D_ClearTime", 2034732319);
			}
			
			
			case 1042997050:
			{
				return new haxe.lang.Closure(this, "sendCodeAskCoolTime", 1042997050);
			}
			
			
			case 1401940709:
			{
				return new haxe.lang.Closure(this, "sendCodeClearTime", 1401940709);
			}
			
			
			case 355559868:
			{
				return this.Goldselect;
			}
			
			
			case 1390881823:
			{
				return new haxe.lang.Closure(this, "sendCodeStrengthen", 1390881823);
			}
			
			
			case 1333090886:
			{
				return new haxe.lang.Closure(this, "sendCodeDeify", 1333090886);
			}
			
			
			case 605673009:
			{
				return new haxe.lang.Closure(this, "D_CoolTime", 605673009);
			}
			
			
			case 752660007:
			{
				return new haxe.lang.Closure(this, "strengthenCountdown", 752660007);
			}
			
			
			case 95176905:
			{
				return this.NotGuide;
			}
			
			
			case 1414881128:
			{
				return new haxe.lang.Closure(this, "D_Refine", 1414881128);
			}
			
			
			case 1911347072:
			{
				return new haxe.lang.Closure(this, "D_Deify", 1911347072);
			}
			
			
			case 1106357586:
			{
				return new haxe.lang.Closure(this, "TimeRunning", 1106357586);
			}
			
			
			case 1642733886:
			{
				return new haxe.lang.Closure(this, "returnInfo", 1642733886);
			}
			
			
			case 1609093686:
			{
				return new haxe.lang.Closure(this, "ckeckDeify", 1609093686);
			}
			
			
			case 1940535505:
			{
				return new haxe.lang.Closure(this, "isDeify", 1940535505);
			}
			
			
			case 493086905:
			{
				return new haxe.lang.Closure(this, "DeiSuc", 493086905);
			}
			
			
			case 721955588:
			{
				return new haxe.lang.Closure(this, "saveMsg", 721955588);
			}
			
			
			default:
			{
				return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
			}
			
		}
		
	}
	
	
	/// <summary>
	/// Numeric getter for the same five fields the numeric setter handles.
	/// </summary>
	public  override double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties)
	{
		switch (hash)
		{
			case 1269755426:
			{
				return haxe.lang.Runtime.toDouble(this.root);
			}
			
			
			case 878081719:
			{
				return ((double) (this.selectedIndex) );
			}
			
			
			case 106976656:
			{
				return haxe.lang.Runtime.toDouble(this.AttrArr);
			}
			
			
			case 1575829094:
			{
				return ((double) (this.coolingTime) );
			}
			
			
			case 100553251:
			{
				return ((double) (this.PageIndex) );
			}
			
			
			default:
			{
				return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
			}
			
		}
		
	}
	
	
	/// <summary>
	/// Calls a method by hash with arguments taken from dynargs and converted by the runtime
	/// helpers; methods with results return them, void methods break out and return null.
	/// </summary>
	public  override object __hx_invokeField(string field, int hash, Array dynargs)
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


case 752628068:
{
this.StrengthenOut(haxe.lang.Null<object>.ofDynamic<int>(dynargs[0]), dynargs[1]);
break;
}


case 417107774:
{
this.InitOut(haxe.lang.Null<object>.ofDynamic<int>(dynargs[0]), dynargs[1], haxe.lang.Null<object>.ofDynamic<bool>(dynargs[2]));
break;
}


case 603783676:
{
this.DesOut(haxe.lang.Null<object>.ofDynamic<int>(dynargs[0]), dynargs[1]);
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


case 701820201:
{
this.MenuOpen();
break;
}


case 1656742403:
{
return this.getEquipsSample(haxe.lang.Runtime.toString(dynargs[0]), haxe.lang.Null<object>.ofDynamic<int>(dynargs[1]));
}


case 1490856264:
{
return this.getBagEquipSample();
}


case 461112746:
{
return this.getStrengthenSample(((Hx_Equip) (dynargs[0]) ), haxe.lang.Null<object>.ofDynamic<bool>(dynargs[1]));
}


case 75694767:
{
return this.getDeifySample(((Hx_Equip) (dynargs[0]) ), haxe.lang.Null<object>.ofDynamic<bool>(dynargs[1]));
}


case 569439636:
{
this.openStrengthen(haxe.lang.Null<object>.ofDynamic<bool>(dynargs[0]), haxe.lang.Runtime.toString(dynargs[1]));
break;
}


case 1172145218:
{
this.ClickHero(haxe.lang.Null<object>.ofDynamic<int>(dynargs[0]));
break;
}


case 1180708626:
{
this.ClickTag(haxe.lang.Runtime.toString(dynargs[0]));
break;
}


case 699615592:
{
this.ClickEquip(dynargs[0]);
break;
}


case 417351946:
{
this.InitTag(haxe.lang.Runtime.toString(dynargs[0]));
break;
}


case 2034732319:
{
this.D_ClearTime(dynargs[0]);
break;
}


case 1042997050:
{
this.sendCodeAskCoolTime();
break;
}


case 1401940709:
{
this.sendCodeClearTime();
break;
}


case 1390881823:
{
this.sendCodeStrengthen(dynargs[0]);
break;
}


case 1333090886:
{
this.sendCodeDeify(dynargs[0]);
break;
}


case 605673009:
{
this.D_CoolTime(dynargs[0]);
break;
}


case 752660007:
{
this.strengthenCountdown();
break;
}


case 1414881128:
{
this.D_Refine(dynargs[0]);
break;
}


case 1911347072:
{
this.D_Deify(dynargs[0]);
break;
}


case 1106357586:
{
this.TimeRunning(haxe.lang.Runtime.toInt(dynargs[0]));
break;
}


case 1642733886:
{
this.returnInfo(dynargs[0]);
break;
}


case 1609093686:
{
this.ckeckDeify(dynargs[0]);
break;
}


case 1940535505:
{
this.isDeify(dynargs[0]);
break;
}


case 493086905:
{
return this.DeiSuc();
}


case 721955588:
{
this.saveMsg(dynargs[0]);
break;
}


default:
{
return base.__hx_invokeField(field, hash, dynargs);
}

}
return null;
}
	
	
	/// <summary>
	/// Lists the instance field names, then appends the base class's; the list matches the fields
	/// handled by the setters and getters above.
	/// </summary>
	public  override void __hx_getFields(Array<object> baseArr)
	{
		baseArr.push("root");
		baseArr.push("selectedIndex");
		baseArr.push("LineUpHeros");
		baseArr.push("equipListArr");
		baseArr.push("UnTipClearTime");
		baseArr.push("AttrArr");
		baseArr.push("BagEquips");
		baseArr.push("coolingTime");
		baseArr.push("GoldBtn");
		baseArr.push("NowTag");
		baseArr.push("Show");
		baseArr.push("PageIndex");
		baseArr.push("SelectEquip");
		baseArr.push("Goldselect");
		baseArr.push("NotGuide");
		base.__hx_getFields(baseArr);
	}
	
	/// <summary>
	/// Set when a positive cooldown starts; cleared by a successful clear and on close.
	/// </summary>
	public static bool isCountdown;
	
	/// <summary>
	/// Set only by isDeify from the tip's parameter; while true, deify requests go out without the
	/// tip.
	/// </summary>
	public static bool promptOpen;
	
	/// <summary>
	/// Turned on by the deify handlers and isTrue, off by the sample builders for equipment below
	/// maxForceLevel; DeiSuc reports it.
	/// </summary>
	public static bool IsDeify;
	
	/// <summary>
	/// Outcome of the latest deify or strengthen reply.
	/// </summary>
	public static bool IsSuccess;
	
	/// <summary>
	/// Last deify request payload, sent by saveMsg or on tip acceptance.
	/// </summary>
	public static object resultMsg;
	
	/// <summary>
	/// Shared instance created by instance().
	/// </summary>
	public static HxStrengthen m_instance;
	
	/// <summary>
	/// When true, getEquipsSample skips its guide events; set after a successful reply, cleared by
	/// ClickHero and init.
	/// </summary>
	public bool NotGuide;
	
	/// <summary>
	/// Gold choice from the last request or panel close; copied into no-equipment samples when
	/// force is set.
	/// </summary>
	public bool Goldselect;
	
	/// <summary>
	/// Equipment shown in the detail pane, or null; ClickHero and openStrengthen clear it.
	/// </summary>
	public Hx_Equip SelectEquip;
	
	/// <summary>
	/// Bag page from the center list, reset to 1 on close.
	/// </summary>
	public int PageIndex;
	
	/// <summary>
	/// Pending show request from openStrengthen; the next InitTag shows the frame and clears it.
	/// </summary>
	public bool Show;
	
	/// <summary>
	/// Current tab: "Role" draws hero equipment, other values draw the bag, and an empty string
	/// means the panel is closed.
	/// </summary>
	public string NowTag;
	
	public bool GoldBtn;
	
	/// <summary>
	/// Remaining cooldown in the whole seconds TimeRunning subtracts; display code multiplies it by
	/// 1000 before formatting.
	/// </summary>
	public int coolingTime;
	
	/// <summary>
	/// Bag equipment from the last getBagEquipSample; ClickEquip indexes it on non-Role tabs.
	/// </summary>
	public Array BagEquips;
	
	/// <summary>
	/// Hero attributes keyed by prototypeId; a null entry forces recomputation.
	/// </summary>
	public object AttrArr;
	
	public bool UnTipClearTime;
	
	public Array equipListArr;
	
	/// <summary>
	/// Lined-up heroes; selectedIndex is a 1-based position in this list.
	/// </summary>
	public Array LineUpHeros;
	
	public int selectedIndex;
	
	/// <summary>
	/// Receiver of every event_out call; set through the field setters.
	/// </summary>
	public object root;

    /// <summary>
    /// Turns IsDeify on and returns promptOpen; getEquipsSample uses it for its promptOpen field,
    /// so building that sample always re-enables deify mode.
    /// </summary>
    public static bool isTrue()
    {
        IsDeify = true;
        return HxStrengthen.promptOpen;
    }
	
	/// <summary>
	/// Creates an instance without running __hx_ctor, so no defaults are applied.
	/// </summary>
	public static new object __hx_createEmpty()
	{
		return new HxStrengthen(haxe.lang.EmptyObject.EMPTY);
	}
	
	/// <summary>
	/// Ignores arr and builds a normal instance with defaults.
	/// </summary>
	public static new object __hx_create(Array arr)
	{
		return new HxStrengthen();
	}
}
