/*
 * Wraps a guide-step record in m_proto and answers questions about it: when the step fires, what
 * steps come next or back, how it ends, and where its hint and click area sit. SetProto must run
 * first. It stores the record and caches its "id", and every accessor reads the record afresh on
 * each call. The trigger checks (isActive, checkBack, getNextNode, getBackNode) compare event
 * codes as ints and parameters as strings, and the two node lookups go through the HxNewGuide
 * singleton. The __hx_getField, __hx_setField and __hx_invokeField overrides expose the same
 * fields and methods to dynamic callers by name hash.
 */
using System;

using haxe.lang;

public class HxGuideTriggerNode : HxObject
{
	
	/// <summary>
	/// Runs __hx_ctor, so an instance built this way starts with Direct filled.
	/// </summary>
	public HxGuideTriggerNode()
	{
		unchecked
		{
			global::HxGuideTriggerNode.__hx_ctor(this);
		}
	}
	
	
	/// <summary>
	/// Skips __hx_ctor entirely, so Direct stays null until it is set through __hx_setField.
	/// </summary>
	public HxGuideTriggerNode(global::haxe.lang.EmptyObject empty)
	{
	}
	
	
	/// <summary>
	/// UpGuide is static, so this one false value is shared by every instance until other code
	/// changes it.
	/// </summary>
	static HxGuideTriggerNode()
	{
		unchecked
		{
			global::HxGuideTriggerNode.UpGuide = false;
		}
	}
	
	
	/// <summary>
	/// Shared initialiser called by the public constructor; it takes the instance as a parameter
	/// rather than using this.
	/// </summary>
	public static void __hx_ctor(global::HxGuideTriggerNode __temp_me174)
	{
		unchecked
		{
			// Nine position names ordered row by row across a three-by-three grid, left to right
			// and top to bottom.
			__temp_me174.Direct = new global::Array<object>(new object[]{"LeftTop", "CenterTop", "RightTop", "LeftCenter", "Center", "RightCenter", "LeftBottom", "CenterBottom", "RightBottom"});
		}
	}
	
	
	public static object __hx_createEmpty()
	{
		unchecked
		{
			// Builds an instance through the EmptyObject constructor, so no field initialisation
			// runs.
			return new global::HxGuideTriggerNode(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
	}
	
	
	public static object __hx_create(global::Array arr)
	{
		unchecked
		{
			// The arr argument is ignored; this always returns a fully initialised instance with
			// default fields.
			return new global::HxGuideTriggerNode();
		}
	}
	
	
	/// <summary>
	/// In the shown code, isPass and m_isPass are read and written only through the reflective
	/// field accessors below.
	/// </summary>
	public bool isPass;
	
	public bool m_isPass;
	
	/// <summary>
	/// The step record itself. Every accessor queries it on each call, so changes to the record
	/// show up immediately, except for id, which is copied once in SetProto.
	/// </summary>
	public object m_proto;
	
	/// <summary>
	/// Cached copy of the record's "id", compared by isDesktopReshow against literal ids such as
	/// "guidTask:82".
	/// </summary>
	public string id;
	
	public global::Array<object> Direct;

	
	public static bool UpGuide;
	
	/// <summary>
	/// Returns false when this step should not be shown again on the desktop. The first gate
	/// handles enter nodes, the second handles a fixed set of event and id combinations, and
	/// everything else falls through to true.
	/// </summary>
	public virtual bool isDesktopReshow()
	{
		unchecked
		{
			// The current task comes from the HxTaskList singleton and may be null, which the
			// condition below checks before reading Id and State.
			object task = global::HxTaskList.instance().getOnTask();
			// An enter node whose event is neither 6 nor 16 is rejected unless the current task's
			// Id equals the string form of referParams and its State is "IN_PROGRESS". A matching
			// in-progress task does not force true; the second gate still runs.
			if (( ( ( this.isEnterNode() && ( this.actEvent() != 6 ) ) && ( this.actEvent() != 16 ) ) && ! (( ( task != default(object) ) && global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(task, "Id", 16379, true), global::Std.@string(this.referParams())) ) && global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(task, "State", 389604849, true), "IN_PROGRESS")) ))
			{
				return false;
			}
			
			// Reached by non-enter nodes, or by nodes with event 2 or 16, unless the event is 6.
			// Event 222 is excluded except for id "guidTask:82", and event 45 except for id
			// "guidTask:10301". Example: a non-enter node with event 5 enters here and returns
			// false.
			if (( ( ( ( ( ! (this.isEnterNode()) || ( this.actEvent() == 2 ) ) || ( this.actEvent() == 16 ) ) && ( this.actEvent() != 6 ) ) && ( ( this.actEvent() != 222 ) || string.Equals(this.id, "guidTask:82") ) ) && ( ( this.actEvent() != 45 ) || string.Equals(this.id, "guidTask:10301") ) ))
			{
				// Only event 23 with id "guidTask:90" returns true inside this branch; every other
				// case that reaches here returns false.
				return ( ( this.actEvent() == 23 ) && string.Equals(this.id, "guidTask:90") );
			}
			
			// Example: an enter node with event 6 skips the first gate because its event is 6,
			// fails the second gate because event 6 is excluded, and lands here.
			return true;
		}
	}
	
	
	/// <summary>
	/// True when param1 is this step's event and param2 matches referParams. Both sides go through
	/// Std.string, so a number 3 and a string "3" count as equal.
	/// </summary>
	public virtual bool isActive(int param1, object param2)
	{
		unchecked
		{
			if (( param1 != this.actEvent() ))
			{
				return false;
			}
			
			// For ACT_TURN_GAIN_TATTOO, a referParams of -1 acts as a wildcard and accepts any
			// param2.
			if (( ( param1 == global::HxGuideCondition.ACT_TURN_GAIN_TATTOO ) && ( global::haxe.lang.Runtime.toInt(this.referParams()) == -1 ) ))
			{
				return true;
			}
			
			if (string.Equals(global::Std.@string(param2), global::Std.@string(this.referParams())))
			{
				return true;
			}
			
			return false;
		}
	}
	
	
	/// <summary>
	/// Same event-and-parameter test as isActive, applied to backAct and backParams, with no lookup
	/// and no wildcard case.
	/// </summary>
	public virtual bool checkBack(int param1, object param2)
	{
		unchecked
		{
			if (( ( param1 == this.backAct() ) && string.Equals(global::Std.@string(param2), global::Std.@string(this.backParams())) ))
			{
				return true;
			}
			
			return false;
		}
	}
	
	
	/// <summary>
	/// Looks up the step named by nextNodeId and returns it only when the given event matches that
	/// target step's own trigger; it returns null if the lookup fails or the trigger differs.
	/// </summary>
	public virtual global::HxGuideTriggerNode getNextNode(int param1, object param2)
	{
		unchecked
		{
			global::Array<object> list = global::haxe.lang.StringExt.split(this.id, ":");
			global::HxGuideTriggerNode target = global::HxNewGuide.instance().getTaskById(this.nextNodeId());
			if (( target == default(global::HxGuideTriggerNode) ))
			{
				return default(global::HxGuideTriggerNode);
			}
			
			// Unlike getBackNode, this tests the target's actEvent and referParams, not this
			// step's.
			if (( ( target.actEvent() == param1 ) && string.Equals(global::Std.@string(target.referParams()), global::Std.@string(param2)) ))
			{
				return target;
			}
			
			return default(global::HxGuideTriggerNode);
		}
	}
	
	
	/// <summary>
	/// Looks up the step named by backId and returns it when the given event matches this step's
	/// backAct and backParams, otherwise null.
	/// </summary>
	public virtual global::HxGuideTriggerNode getBackNode(int param1, object param2)
	{
		unchecked
		{
			global::HxGuideTriggerNode target = global::HxNewGuide.instance().getTaskById(this.backId());
			if (( target == default(global::HxGuideTriggerNode) ))
			{
				return default(global::HxGuideTriggerNode);
			}
			
			// backParams is compared raw against the string form of param2 with Runtime.eq,
			// whereas checkBack converts both sides with Std.string.
			if (( ( this.backAct() == param1 ) && global::haxe.lang.Runtime.eq(this.backParams(), global::Std.@string(param2)) ))
			{
				return target;
			}
			
			return default(global::HxGuideTriggerNode);
		}
	}
	
	
	/// <summary>
	/// endType is compared as a string: "2" means line-up close, "1" means end (isEnd), and any
	/// other value means neither.
	/// </summary>
	public virtual bool isLineUpClose()
	{
		unchecked
		{
			return string.Equals(this.endType(), "2");
		}
	}
	
	
	public virtual bool isEnd()
	{
		unchecked
		{
			return string.Equals(this.endType(), "1");
		}
	}
	
	
	/// <summary>
	/// enterType is read untyped and compared with Runtime.eq against the int 1.
	/// </summary>
	public virtual bool isEnterNode()
	{
		unchecked
		{
			return global::haxe.lang.Runtime.eq(this.enterType(), 1);
		}
	}
	
	
	/// <summary>
	/// The four clickArea accessors convert their record fields with Runtime.toInt.
	/// </summary>
	public virtual int clickAreaW()
	{
		unchecked
		{
			return global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(this.m_proto, "clickAreaW", 1711603394, true));
		}
	}
	
	
	public virtual int clickAreaH()
	{
		unchecked
		{
			return global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(this.m_proto, "clickAreaH", 1711603379, true));
		}
	}
	
	
	public virtual int clickAreaX()
	{
		unchecked
		{
			return global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(this.m_proto, "clickAreaX", 1711603395, true));
		}
	}
	
	
	public virtual int clickAreaY()
	{
		unchecked
		{
			return global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(this.m_proto, "clickAreaY", 1711603396, true));
		}
	}
	
	
	public virtual bool circle()
	{
		unchecked
		{
			// True only when the record's circle field equals the string "true" under Runtime.eq.
			return global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(this.m_proto, "circle", 1443721744, true), "true");
		}
	}
	
	
	public virtual string align()
	{
		unchecked
		{
			return global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(this.m_proto, "align", 563173061, true));
		}
	}
	
	
	/// <summary>
	/// The event code that checkBack and getBackNode compare against.
	/// </summary>
	public virtual int backAct()
	{
		unchecked
		{
			return global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(this.m_proto, "backAct", 2070700395, true));
		}
	}
	
	
	public virtual object backParams()
	{
		unchecked
		{
			return global::haxe.lang.Runtime.getField(this.m_proto, "backParams", 738517197, true);
		}
	}
	
	
	/// <summary>
	/// Returned untyped; isActive, getNextNode and isDesktopReshow compare it through Std.string.
	/// </summary>
	public virtual object referParams()
	{
		unchecked
		{
			return global::haxe.lang.Runtime.getField(this.m_proto, "referParams", 69352422, true);
		}
	}
	
	
	public virtual int actEvent()
	{
		unchecked
		{
			return global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(this.m_proto, "actEvent", 725761384, true));
		}
	}
	
	
	public virtual string effUrl()
	{
		unchecked
		{
			return global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(this.m_proto, "effUrl", 1620525962, true));
		}
	}
	
	
	public virtual double fingerY()
	{
		unchecked
		{
			return global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(this.m_proto, "fingerY", 662439056, true));
		}
	}
	
	
	public virtual double fingerX()
	{
		unchecked
		{
			return global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(this.m_proto, "fingerX", 662439055, true));
		}
	}
	
	
	public virtual int fingerDir()
	{
		unchecked
		{
			return global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(this.m_proto, "fingerDir", 31634724, true));
		}
	}
	
	
	public virtual object contentY()
	{
		unchecked
		{
			return global::haxe.lang.Runtime.getField(this.m_proto, "contentY", 790889728, true);
		}
	}
	
	
	public virtual global::Array MoveHeadPositions()
	{
		unchecked
		{
			// Treats contentX as JSON text for an array, unless it is a lone apostrophe or the
			// empty string, in which case the method returns null.
			if (( ( ! (global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(this.m_proto, "contentX", 790889727, true), "'")) ) && ( ! (global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(this.m_proto, "contentX", 790889727, true), string.Empty)) ) ))
			{
				// The parsed JSON value is cast straight to Array.
				return ((global::Array) (global::haxe.Json.parse(global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(this.m_proto, "contentX", 790889727, true)))) );
			}
			
			return default(global::Array);
		}
	}
	
	
	public virtual object contentX()
	{
		unchecked
		{
			return global::haxe.lang.Runtime.getField(this.m_proto, "contentX", 790889727, true);
		}
	}
	
	
	public virtual string content()
	{
		unchecked
		{
			return global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(this.m_proto, "content", 427265337, true));
		}
	}
	
	
	public virtual string endType()
	{
		unchecked
		{
			return global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(this.m_proto, "endType", 791522357, true));
		}
	}
	
	
	/// <summary>
	/// Names the step that getNextNode fetches from HxNewGuide.
	/// </summary>
	public virtual string nextNodeId()
	{
		unchecked
		{
			return global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(this.m_proto, "nextNodeId", 1549008848, true));
		}
	}
	
	
	public virtual object enterType()
	{
		unchecked
		{
			return global::haxe.lang.Runtime.getField(this.m_proto, "enterType", 1648424946, true);
		}
	}
	
	
	/// <summary>
	/// Names the step that getBackNode fetches from HxNewGuide.
	/// </summary>
	public virtual string backId()
	{
		unchecked
		{
			return global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(this.m_proto, "backId", 1251553762, true));
		}
	}
	
	
	/// <summary>
	/// Must be called before any accessor, because all of them read m_proto.
	/// </summary>
	public virtual void SetProto(object proto)
	{
		unchecked
		{
			this.m_proto = proto;
			// Only this method refreshes id; setting m_proto through __hx_setField leaves id
			// unchanged.
			this.id = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(proto, "id", 23515, true));
		}
	}
	
	
	public override double __hx_setField_f(string field, int hash, double value, bool handleProperties)
	{
		unchecked
		{
			int __temp_odecpp51 = hash;
			return ((__temp_odecpp51 == 2031796822)?(((double) (global::haxe.lang.Runtime.toDouble(this.m_proto = value)) )):base.__hx_setField_f(field, hash, value, handleProperties));
		}
	}
	
	
	/// <summary>
	/// Reflective write dispatched by name hash. Each case label must equal the hash used for that
	/// name elsewhere in the class, and unknown hashes go to the base class.
	/// </summary>
	public override object __hx_setField(string field, int hash, object value, bool handleProperties)
	{
		unchecked
		{
			switch (hash)
			{
				case 1895743305:
				{
					// The incoming value is cast to Array and converted with cast<object>() before
					// it is stored.
					return this.Direct = ((global::Array<object>) (((global::Array) (((object) (value) )) )).cast<object>() );
				}
				
				
				case 2031796822:
				{
					return this.m_proto = value;
				}
				
				
				case 816468653:
				{
					// A plain bool cast, so the value must already be a boxed bool.
					return this.m_isPass = ((bool) (value) );
				}
				
				
				case 1740155355:
				{
					return this.isPass = ((bool) (value) );
				}
				
				
				case 23515:
				{
					return this.id = global::haxe.lang.Runtime.toString(value);
				}
				
				
				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
				
			}
			
		}
	}
	
	
	/// <summary>
	/// Reflective read: data fields return their current values, while methods return a Closure
	/// bound to this instance with the same name and hash, so the call can happen later through
	/// __hx_invokeField.
	/// </summary>
	public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
	{
		unchecked
		{
			switch (hash)
			{
				case 1895743305:
				{
					return this.Direct;
				}
				
				
				case 2031796822:
				{
					return this.m_proto;
				}
				
				
				case 816468653:
				{
					return this.m_isPass;
				}
				
				
				case 813043718:
				{
					return new global::haxe.lang.Closure(((object) (this) ), "SetProto", 813043718);
				}
				
				
				case 1251553762:
				{
					return new global::haxe.lang.Closure(((object) (this) ), "backId", 1251553762);
				}
				
				
				case 1648424946:
				{
					return new global::haxe.lang.Closure(((object) (this) ), "enterType", 1648424946);
				}
				
				
				case 1549008848:
				{
					return new global::haxe.lang.Closure(((object) (this) ), "nextNodeId", 1549008848);
				}
				
				
				case 1740155355:
				{
					return this.isPass;
				}
				
				
				case 791522357:
				{
					return new global::haxe.lang.Closure(((object) (this) ), "endType", 791522357);
				}
				
				
				case 427265337:
				{
					return new global::haxe.lang.Closure(((object) (this) ), "content", 427265337);
				}
				
				
				case 790889727:
				{
					return new global::haxe.lang.Closure(((object) (this) ), "contentX", 790889727);
				}
				
				
				case 767646841:
				{
					return new global::haxe.lang.Closure(((object) (this) ), "MoveHeadPositions", 767646841);
				}
				
				
				case 790889728:
				{
					return new global::haxe.lang.Closure(((object) (this) ), "contentY", 790889728);
				}
				
				
				case 31634724:
				{
					return new global::haxe.lang.Closure(((object) (this) ), "fingerDir", 31634724);
				}
				
				
				case 662439055:
				{
					return new global::haxe.lang.Closure(((object) (this) ), "fingerX", 662439055);
				}
				
				
				case 662439056:
				{
					return new global::haxe.lang.Closure(((object) (this) ), "fingerY", 662439056);
				}
				
				
				case 1620525962:
				{
					return new global::haxe.lang.Closure(((object) (this) ), "effUrl", 1620525962);
				}
				
				
				case 725761384:
				{
					return new global::haxe.lang.Closure(((object) (this) ), "actEvent", 725761384);
				}
				
				
				case 69352422:
				{
					return new global::haxe.lang.Closure(((object) (this) ), "referParams", 69352422);
				}
				
				
				case 738517197:
				{
					return new global::haxe.lang.Closure(((object) (this) ), "backParams", 738517197);
				}
				
				
				case 2070700395:
				{
					return new global::haxe.lang.Closure(((object) (this) ), "backAct", 2070700395);
				}
				
				
				case 563173061:
				{
					return new global::haxe.lang.Closure(((object) (this) ), "align", 563173061);
				}
				
				
				case 1443721744:
				{
					return new global::haxe.lang.Closure(((object) (this) ), "circle", 1443721744);
				}
				
				
				case 1711603396:
				{
					return new global::haxe.lang.Closure(((object) (this) ), "clickAreaY", 1711603396);
				}
				
				
				case 1711603395:
				{
					return new global::haxe.lang.Closure(((object) (this) ), "clickAreaX", 1711603395);
				}
				
				
				case 1711603379:
				{
					return new global::haxe.lang.Closure(((object) (this) ), "clickAreaH", 1711603379);
				}
				
				
				case 1711603394:
				{
					return new global::haxe.lang.Closure(((object) (this) ), "clickAreaW", 1711603394);
				}
				
				
				case 23515:
				{
					return this.id;
				}
				
				
				case 1019397616:
				{
					return new global::haxe.lang.Closure(((object) (this) ), "isEnterNode", 1019397616);
				}
				
				
				case 1095446033:
				{
					return new global::haxe.lang.Closure(((object) (this) ), "isEnd", 1095446033);
				}
				
				
				case 1817198079:
				{
					return new global::haxe.lang.Closure(((object) (this) ), "isLineUpClose", 1817198079);
				}
				
				
				case 838693503:
				{
					return new global::haxe.lang.Closure(((object) (this) ), "getBackNode", 838693503);
				}
				
				
				case 449475403:
				{
					return new global::haxe.lang.Closure(((object) (this) ), "getNextNode", 449475403);
				}
				
				
				case 351314703:
				{
					return new global::haxe.lang.Closure(((object) (this) ), "checkBack", 351314703);
				}
				
				
				case 1857019216:
				{
					return new global::haxe.lang.Closure(((object) (this) ), "isActive", 1857019216);
				}
				
				
				case 444128994:
				{
					return new global::haxe.lang.Closure(((object) (this) ), "isDesktopReshow", 444128994);
				}
				
				
				default:
				{
					// Hashes not listed here, including the static UpGuide, are left to the base
					// class.
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
			
		}
	}
	
	
	public override double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties)
	{
		unchecked
		{
			int __temp_odecpp52 = hash;
			return ((__temp_odecpp52 == 2031796822)?(((double) (global::haxe.lang.Runtime.toDouble(this.m_proto)) )):base.__hx_getField_f(field, hash, throwErrors, handleProperties));
		}
	}
	
	
	/// <summary>
	/// Reflective call by name hash, using the same hashes as __hx_getField so that closures
	/// returned there land on the right method.
	/// </summary>
	public override object __hx_invokeField(string field, int hash, global::Array dynargs)
	{
		unchecked
		{
			switch (hash)
			{
				case 813043718:
				{
					// SetProto takes its record from the first argument and returns null.
					this.SetProto(((object) (dynargs[0]) ));
					return default(object);
				}
				
				
				case 1251553762:
				{
					return this.backId();
				}
				
				
				case 1648424946:
				{
					return this.enterType();
				}
				
				
				case 1549008848:
				{
					return this.nextNodeId();
				}
				
				
				case 791522357:
				{
					return this.endType();
				}
				
				
				case 427265337:
				{
					return this.content();
				}
				
				
				case 790889727:
				{
					return this.contentX();
				}
				
				
				case 767646841:
				{
					return this.MoveHeadPositions();
				}
				
				
				case 790889728:
				{
					return this.contentY();
				}
				
				
				case 31634724:
				{
					return this.fingerDir();
				}
				
				
				case 662439055:
				{
					return this.fingerX();
				}
				
				
				case 662439056:
				{
					return this.fingerY();
				}
				
				
				case 1620525962:
				{
					return this.effUrl();
				}
				
				
				case 725761384:
				{
					return this.actEvent();
				}
				
				
				case 69352422:
				{
					return this.referParams();
				}
				
				
				case 738517197:
				{
					return this.backParams();
				}
				
				
				case 2070700395:
				{
					return this.backAct();
				}
				
				
				case 563173061:
				{
					return this.align();
				}
				
				
				case 1443721744:
				{
					return this.circle();
				}
				
				
				case 1711603396:
				{
					return this.clickAreaY();
				}
				
				
				case 1711603395:
				{
					return this.clickAreaX();
				}
				
				
				case 1711603379:
				{
					return this.clickAreaH();
				}
				
				
				case 1711603394:
				{
					return this.clickAreaW();
				}
				
				
				case 1019397616:
				{
					return this.isEnterNode();
				}
				
				
				case 1095446033:
				{
					return this.isEnd();
				}
				
				
				case 1817198079:
				{
					return this.isLineUpClose();
				}
				
				
				case 838693503:
				{
					// The four two-argument methods convert dynargs[0] with Runtime.toInt and pass
					// dynargs[1] unchanged.
					return this.getBackNode(((int) (global::haxe.lang.Runtime.toInt(dynargs[0])) ), ((object) (dynargs[1]) ));
				}
				
				
				case 449475403:
				{
					return this.getNextNode(((int) (global::haxe.lang.Runtime.toInt(dynargs[0])) ), ((object) (dynargs[1]) ));
				}
				
				
				case 351314703:
				{
					return this.checkBack(((int) (global::haxe.lang.Runtime.toInt(dynargs[0])) ), ((object) (dynargs[1]) ));
				}
				
				
				case 1857019216:
				{
					return this.isActive(((int) (global::haxe.lang.Runtime.toInt(dynargs[0])) ), ((object) (dynargs[1]) ));
				}
				
				
				case 444128994:
				{
					return this.isDesktopReshow();
				}
				
				
				default:
				{
					return base.__hx_invokeField(field, hash, dynargs);
				}
				
			}
			
		}
	}
	
	
	/// <summary>
	/// Appends the five instance data-field names; methods and the static UpGuide are not listed.
	/// </summary>
	public override void __hx_getFields(global::Array<object> baseArr)
	{
		unchecked
		{
			baseArr.push("Direct");
			baseArr.push("m_proto");
			baseArr.push("m_isPass");
			baseArr.push("isPass");
			baseArr.push("id");
			{
				// The base class adds its own names after this class's names.
				base.__hx_getFields(baseArr);
			}
		}
	}
	
}
