using System;
using haxe.lang;

// Finding and sorting rows of an array by their fields.
public class HxArraySort : haxe.lang.HxObject
{
    public HxArraySort(haxe.lang.EmptyObject empty) {}

    public static int ASC = 0;

    public static int DESC = 1;

    public static int NUMERIC = 2;

    // The index of the first item whose key (or the item itself, without a key) equals value; -1 if none.
    public static int GetArrayIndex(global::Array arr, object value, string key)
    {
        for (int i = 0; i < arr.length; i++)
        {
            object item = ( (key == null) ? (arr[i]) : (global::Reflect.field(arr[i], key)) );
            if (global::haxe.lang.Runtime.eq(item, value))
            {
                return i;
            }
        }

        return -1;
    }

    public static global::Array sortByKey(global::Array arr, string key, haxe.lang.Null<int> options, haxe.lang.Null<int> unused)
    {
        return HxArraySort.sortArrayByKeys(arr, new global::Array<object>(new object[]{key}), new global::Array<int>(new int[]{( (options.hasValue) ? (options.@value) : (HxArraySort.ASC) )}));
    }

    // Sorted by the first key, then the next...; a key may be a path ("proto.level"); options per key: NUMERIC | ASC/DESC.
    public static global::Array sortArrayByKeys(global::Array arr, global::Array<object> keys, global::Array<int> options)
    {
        global::Array<object> sorted = new global::Array<object>();
        for (int i = 0; i < arr.length; i++)
        {
            sorted.push(arr[i]);
        }

        sorted.sort((a, b) => {
            for (int k = 0; k < keys.length; k++)
            {
                object x = HxArraySort.path(a, global::haxe.lang.Runtime.toString(keys[k]));
                object y = HxArraySort.path(b, global::haxe.lang.Runtime.toString(keys[k]));
                int c = ( ((options[k] & HxArraySort.NUMERIC) != 0) ? (global::haxe.lang.Runtime.compare(global::haxe.lang.Runtime.toDouble(x), global::haxe.lang.Runtime.toDouble(y))) : (global::haxe.lang.Runtime.compare(global::Std.@string(x), global::Std.@string(y))) );
                if (( c != 0 ))
                {
                    return ( ((options[k] & HxArraySort.DESC) != 0) ? (-(c)) : (c) );
                }
            }

            return 0;
        });
        return sorted;
    }

    public static object path(object item, string key)
    {
        global::Array<object> names = global::haxe.lang.StringExt.split(key, ".");
        for (int i = 0; i < names.length; i++)
        {
            item = global::Reflect.field(item, global::haxe.lang.Runtime.toString(names[i]));
        }

        return item;
    }
}
