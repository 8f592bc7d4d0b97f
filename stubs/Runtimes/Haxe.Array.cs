// Stand-in for the Haxe C# runtime's arrays (global namespace, as Haxe emits them): Array, the untyped base that
// dynamic code sees ((Array)x, dynargs[i]), and Array<T>, Haxe's growable array over a native T[] (__a).
// Both are Haxe objects, so Runtime.getField/callField reach "length", "push", "__get", ... by name.
// haxe.root.Array is the name Haxe's root package gives the untyped array (cast to in some generated code).
using System;
using System.Collections.Generic;
using System.Linq;
using haxe.lang;

namespace haxe.root
{
    public interface Array { }
}

public abstract class Array : HxObject, haxe.root.Array
{
    public int length;

    public object this[int index]
    {
        get => __getDynamic(index);
        set => __setDynamic(index, value);
    }

    /// <summary>This array as an Array&lt;T&gt;: itself if it is one, else a copy with its items converted.</summary>
    public Array<T> cast<T>()
    {
        if (this is Array<T> same) return same;
        var items = new T[length];
        for (int i = 0; i < length; i++) items[i] = Runtime.cast<T>(this[i]);
        return new Array<T>(items);
    }

    protected abstract object __getDynamic(int index);

    protected abstract void __setDynamic(int index, object value);
}

public sealed class Array<T> : Array
{
    public T[] __a;

    public Array() : this(new T[0]) { }

    public Array(T[] native)
    {
        __a = native;
        length = native.Length;
    }

    public static Array<X> ofNative<X>(X[] native) => new Array<X>(native);

    public new T this[int index]
    {
        get => __get(index);
        set => __set(index, value);
    }

    public T __get(int idx) => (uint)idx >= (uint)length ? default(T) : __a[idx];

    public T __set(int idx, T v)
    {
        if (idx >= length)
        {
            reserve(idx + 1);
            length = idx + 1;
        }
        return __a[idx] = v;
    }

    private void reserve(int size)
    {
        if (__a.Length >= size) return;
        System.Array.Resize(ref __a, System.Math.Max(size, __a.Length * 2 + 4));
    }

    public int push(T x)
    {
        reserve(length + 1);
        __a[length++] = x;
        return length;
    }

    public Null<T> pop()
    {
        if (length == 0) return default(Null<T>);
        T v = __a[--length];
        __a[length] = default(T);
        return new Null<T>(v, true);
    }

    public void unshift(T x)
    {
        reserve(length + 1);
        System.Array.Copy(__a, 0, __a, 1, length++);
        __a[0] = x;
    }

    public Array<T> splice(int pos, int len)
    {
        if (len < 0) return new Array<T>();
        if (pos < 0) pos = System.Math.Max(0, length + pos);
        if (pos > length) return new Array<T>();
        len = System.Math.Min(len, length - pos);
        var removed = new T[len];
        System.Array.Copy(__a, pos, removed, 0, len);
        System.Array.Copy(__a, pos + len, __a, pos, length - pos - len);
        System.Array.Clear(__a, length - len, len);
        length -= len;
        return new Array<T>(removed);
    }

    public Array<T> concat(Array<T> a)
    {
        var all = new T[length + a.length];
        System.Array.Copy(__a, all, length);
        System.Array.Copy(a.__a, 0, all, length, a.length);
        return new Array<T>(all);
    }

    public int indexOf(T x, Null<int> fromIndex)
    {
        int i = fromIndex.hasValue ? fromIndex.@value : 0;
        if (i < 0) i = System.Math.Max(0, length + i);
        return i >= length ? -1 : System.Array.IndexOf(__a, x, i, length - i);
    }

    public bool remove(T x)
    {
        int i = System.Array.IndexOf(__a, x, 0, length);
        if (i < 0) return false;
        splice(i, 1);
        return true;
    }

    public string join(string sep)
    {
        var parts = new string[length];
        for (int i = 0; i < length; i++) parts[i] = Runtime.toString(__a[i]) ?? "null";
        return string.Join(sep, parts);
    }

    // Stable, as Haxe's sort is on most targets.
    public void sort(Func<T, T, int> f)
    {
        var sorted = __a.Take(length).OrderBy(x => x, Comparer<T>.Create((a, b) => f(a, b))).ToArray();
        System.Array.Copy(sorted, __a, length);
    }

    public Array<T> copy()
    {
        var c = new T[length];
        System.Array.Copy(__a, c, length);
        return new Array<T>(c);
    }

    public override string ToString() => "[" + join(",") + "]";

    protected override object __getDynamic(int index) => __get(index);

    protected override void __setDynamic(int index, object value) => __set(index, Runtime.cast<T>(value));

    public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
    {
        // Only the names listed here are answered in this stub. Haxe's own Array also has slice,
        // shift, reverse, insert, lastIndexOf, map, filter and iterator, but here those names fall
        // through to HxObject's lookup like any unknown field.
        switch (field)
        {
            case "length": return length;
            case "__get": case "__set": case "push": case "pop": case "unshift": case "splice":
            case "concat": case "indexOf": case "remove": case "join": case "copy": case "toString":
                return new Closure(this, field, hash);
            default: return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
        }
    }

    public override object __hx_invokeField(string field, int hash, Array dynargs)
    {
        object arg(int i) => dynargs != null && i < dynargs.length ? dynargs[i] : null;
        // As in the lookup above, a dynamic call to an Array method not listed here (slice, shift,
        // reverse, insert and the others) goes to HxObject rather than acting on the items, unlike
        // Haxe's Array, which runs each of them.
        switch (field)
        {
            case "__get": return __get(Runtime.toInt(arg(0)));
            case "__set": return __set(Runtime.toInt(arg(0)), Runtime.cast<T>(arg(1)));
            case "push": return push(Runtime.cast<T>(arg(0)));
            case "pop": return pop().toDynamic();
            case "unshift": unshift(Runtime.cast<T>(arg(0))); return null;
            case "splice": return splice(Runtime.toInt(arg(0)), Runtime.toInt(arg(1)));
            case "concat": return concat((Array<T>)arg(0));
            case "indexOf": return indexOf(Runtime.cast<T>(arg(0)), Null<int>.ofDynamic<int>(arg(1)));
            case "remove": return remove(Runtime.cast<T>(arg(0)));
            case "join": return join(Runtime.toString(arg(0)));
            case "copy": return copy();
            case "toString": return ToString();
            default: return base.__hx_invokeField(field, hash, dynargs);
        }
    }
}
