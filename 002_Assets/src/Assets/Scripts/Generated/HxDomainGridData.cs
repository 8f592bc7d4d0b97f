/*
 * Stores one record of nine fields (state, time, name, location, robCount, value, color, icon,
 * data) as a Haxe runtime object. The Haxe dynamic layer can read, write and list these fields
 * through integer hashes of their names. The normal constructor runs resetData, so each new
 * instance starts with defaults. The EmptyObject constructor skips that step and gives a blank
 * shell for the runtime to fill. Each accessor switches on the hash and passes unknown hashes to
 * the base class.
 */
using System;
using haxe.lang;

public   class HxDomainGridData : haxe.lang.HxObject
{
	/// <summary>
	/// Leaves every field at its C# default, so strings are null and numbers are zero, because
	/// resetData is not called; __hx_createEmpty uses this constructor.
	/// </summary>
	public HxDomainGridData(haxe.lang.EmptyObject empty)
	{
	}
	
	
	public HxDomainGridData()
	{
		// Goes through the static __hx_ctor so that C# construction and Haxe runtime construction
		// share the same initialisation.
		global::HxDomainGridData.__hx_ctor(this);
	}
	
	
	public static   void __hx_ctor(global::HxDomainGridData __temp_me28)
	{
		__temp_me28.resetData();
	}
	
	
	public static new object __hx_createEmpty()
	{
		return new global::HxDomainGridData(((haxe.lang.EmptyObject) (haxe.lang.EmptyObject.EMPTY) ));
	}
	
	
	/// <summary>
	/// The arr argument is ignored, so the result is the same as calling the parameterless
	/// constructor.
	/// </summary>
	public static new object __hx_create(Array arr)
	{
		return new global::HxDomainGridData();
	}
	
	
	public    string data;
	
	public    object icon;
	
	public    string color;
	
	public    int value;
	
	public    int robCount;
	
	public    int location;
	
	public    string name;
	
	public    double time;
	
	public    int state;
	
	/// <summary>
	/// Restores the defaults. Location starts at 1 while the other numbers start at 0, and strings
	/// become empty rather than null. Icon gets a fresh empty DynamicObject each time, so instances
	/// never share one.
	/// </summary>
	public virtual   void resetData()
	{
		this.state = 0;
		this.location = 1;
		this.name = string.Empty;
		this.robCount = 0;
		this.value = 0;
		this.time = 0;
		// The four empty arrays give the new dynamic object no fields of either kind.
		this.icon = new haxe.lang.DynamicObject(new Array<int>(new int[]{}), new Array<object>(new object[]{}), new Array<int>(new int[]{}), new Array<double>(new double[]{}));
		this.data = string.Empty;
		this.color = string.Empty;
	}
	
	
	/// <summary>
	/// Float-path setter for numeric fields. Int fields are truncated by the cast, so 2.9 stores 2.
	/// Name, color and data are absent here, so their hashes go to the base class.
	/// </summary>
	public override   double __hx_setField_f(string field, int hash, double value, bool handleProperties)
	{
		switch (hash)
		{
			case 67859985:
			{
				return this.state = ((int) (value) );
			}
			
			
			case 1291635725:
			{
				return this.time = value;
			}
			
			
			case 1699114549:
			{
				return this.location = ((int) (value) );
			}
			
			
			case 214917258:
			{
				return this.robCount = ((int) (value) );
			}
			
			
			case 834174833:
			{
				return this.value = ((int) (value) );
			}
			
			
			case 1169352569:
			{
				// The double is boxed into icon and replaces whatever object it held.
				this.icon = value;
				return ((double) (value) );
			}
			
			
			default:
			{
				return base.__hx_setField_f(field, hash, value, handleProperties);
			}
			
		}
		
	}
	
	
	/// <summary>
	/// Each hash must match the same field's hash in the getters; a mismatch silently sends the
	/// write to the base class.
	/// </summary>
	public override   object __hx_setField(string field, int hash, object value, bool handleProperties)
	{
		switch (hash)
		{
			case 67859985:
			{
				return this.state = ((int) (global::haxe.lang.Runtime.toInt(value)) );
			}
			
			
			case 1291635725:
			{
				return this.time = global::haxe.lang.Runtime.toDouble(value);
			}
			
			
			case 1224700491:
			{
				return this.name = global::haxe.lang.Runtime.toString(value);
			}
			
			
			case 1699114549:
			{
				return this.location = ((int) (global::haxe.lang.Runtime.toInt(value)) );
			}
			
			
			case 214917258:
			{
				return this.robCount = ((int) (global::haxe.lang.Runtime.toInt(value)) );
			}
			
			
			case 834174833:
			{
				return this.value = ((int) (global::haxe.lang.Runtime.toInt(value)) );
			}
			
			
			case 1247572323:
			{
				return this.color = global::haxe.lang.Runtime.toString(value);
			}
			
			
			case 1169352569:
			{
				return this.icon = value;
			}
			
			
			case 1113806378:
			{
				return this.data = global::haxe.lang.Runtime.toString(value);
			}
			
			
			default:
			{
				return base.__hx_setField(field, hash, value, handleProperties);
			}
			
		}
		
	}
	
	
	/// <summary>
	/// The resetData hash returns a Closure bound to this instance, so Haxe code can hold the
	/// method as a value.
	/// </summary>
	public override   object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
	{
		switch (hash)
		{
			case 67859985:
			{
				return this.state;
			}
			
			
			case 1291635725:
			{
				return this.time;
			}
			
			
			case 1224700491:
			{
				return this.name;
			}
			
			
			case 1699114549:
			{
				return this.location;
			}
			
			
			case 214917258:
			{
				return this.robCount;
			}
			
			
			case 834174833:
			{
				return this.value;
			}
			
			
			case 1247572323:
			{
				return this.color;
			}
			
			
			case 1169352569:
			{
				return this.icon;
			}
			
			
			case 1113806378:
			{
				return this.data;
			}
			
			
			case 139419545:
			{
				return new haxe.lang.Closure(this, "resetData", 139419545);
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
			case 67859985:
			{
				return ((double) (this.state) );
			}
			
			
			case 1291635725:
			{
				return this.time;
			}
			
			
			case 1699114549:
			{
				return ((double) (this.location) );
			}
			
			
			case 214917258:
			{
				return ((double) (this.robCount) );
			}
			
			
			case 834174833:
			{
				return ((double) (this.value) );
			}
			
			
			case 1169352569:
			{
				return global::haxe.lang.Runtime.toDouble(this.icon);
			}
			
			
			default:
			{
				return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
			}
			
		}
		
	}
	
	
	/// <summary>
	/// Only resetData can be invoked this way; dynargs is ignored and null is returned after the
	/// call.
	/// </summary>
	public override   object __hx_invokeField(string field, int hash, Array dynargs)
	{
		switch (hash)
		{
			case 139419545:
			{
				this.resetData();
				
				break;
			}
			
			
			default:
			{
				return base.__hx_invokeField(field, hash, dynargs);
			}
			
		}
		
		return null;
	}
	
	
	public override   void __hx_getFields(Array<object> baseArr)
	{
		// These names are pushed before the base names, so this class's fields come first in the
		// list.
		baseArr.push("state");
		baseArr.push("time");
		baseArr.push("name");
		baseArr.push("location");
		baseArr.push("robCount");
		baseArr.push("value");
		baseArr.push("color");
		baseArr.push("icon");
		baseArr.push("data");
		{
			base.__hx_getFields(baseArr);
		}
		
	}
	
	
}
