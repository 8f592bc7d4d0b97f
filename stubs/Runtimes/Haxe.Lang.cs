// Stand-in for the Haxe C# runtime (haxe.lang): the object model that Haxe's C# target emits calls to:
// HxObject (base of the game's Hx* classes, field access by name and hash), DynamicObject (anonymous objects),
// EmptyObject, Null<T>, Function/Closure, FieldLookup (the field-name hash and its hash -> name table), HaxeException.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace haxe.lang
{
    /// <summary>Marker passed to the "empty" constructors Haxe generates (new X(EmptyObject.EMPTY) skips __hx_ctor).</summary>
    public sealed class EmptyObject
    {
        public static readonly EmptyObject EMPTY = new EmptyObject();
        private EmptyObject() { }
    }

    /// <summary>An error thrown by Haxe code (or by the runtime on a failed dynamic access).</summary>
    public class HaxeException : Exception
    {
        public readonly object obj;
        public HaxeException(object obj) : base(obj == null ? "null" : obj.ToString()) { this.obj = obj; }
        public static Exception wrap(object obj) => obj as Exception ?? new HaxeException(obj);
    }

    /// <summary>Haxe's optional value type (Null&lt;Int&gt; etc.); default(Null&lt;T&gt;) has no value.</summary>
    public struct Null<T>
    {
        public readonly T @value;
        public readonly bool hasValue;

        public Null(T v, bool hasValue)
        {
            this.hasValue = hasValue && (v != null);
            this.@value = this.hasValue ? v : default(T);
        }

        public static Null<D> ofDynamic<D>(object obj) =>
            obj == null ? default(Null<D>) : new Null<D>(Runtime.cast<D>(obj), true);

        public object toDynamic() => hasValue ? (object)@value : null;

        public override string ToString() => hasValue ? Runtime.toString(@value) : "null";
    }

    /// <summary>The field-name hash of Haxe's C# target, and the table that turns hashes back into names.</summary>
    public static class FieldLookup
    {
        private static readonly Dictionary<int, string> names = new Dictionary<int, string>();
        private static bool scanned;

        /// <summary>h = (223 * h + charCode) mod 2^31 over the characters.</summary>
        public static int hash(string s)
        {
            if (s == null) return 0;
            int h = 0;
            foreach (char c in s) h = (int)(((long)h * 223 + c) & 0x7FFFFFFF);
            register(s, h);
            return h;
        }

        public static void register(string name, int h)
        {
            if (name == null) return;
            lock (names) names[h] = name;
        }

        /// <summary>The name behind a hash. Haxe keeps a table of every field name of the program, made by the
        /// compiler; here names are learnt as they are hashed or passed to Runtime, and on a miss the names of the
        /// loaded program (members of its types and its string literals) are learnt once.</summary>
        public static string lookupHash(int h)
        {
            lock (names)
            {
                if (names.TryGetValue(h, out var n)) return n;
                if (!scanned) { scanned = true; learnProgramNames(); }
                return names.TryGetValue(h, out n) ? n : h.ToString();
            }
        }

        private static void learnProgramNames()
        {
            var self = typeof(FieldLookup).Assembly;
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (asm != self && !asm.GetReferencedAssemblies().Any(r => r.Name == self.GetName().Name)) continue;
                Type[] types;
                try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (var t in types)
                    foreach (var m in t.GetMembers(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly))
                    {
                        hash(m.Name);
                        if (m is MethodBase mb) learnLiterals(mb);
                    }
            }
        }

        // ldstr (0x72) carries a user-string token (0x70xxxxxx): every string literal of a method.
        private static void learnLiterals(MethodBase m)
        {
            byte[] il;
            try { il = m.GetMethodBody()?.GetILAsByteArray(); } catch { return; }
            if (il == null) return;
            for (int i = 0; i + 4 < il.Length; i++)
            {
                if (il[i] != 0x72 || il[i + 4] != 0x70) continue;
                try { hash(m.Module.ResolveString(BitConverter.ToInt32(il, i + 1))); } catch { }
            }
        }
    }

    /// <summary>Base of every class compiled from Haxe: dynamic field access through the __hx_* members,
    /// which the generated classes override with a switch on the field hash.</summary>
    public class HxObject
    {
        public HxObject() { }
        public HxObject(EmptyObject empty) { }

        public static object __hx_createEmpty() => new HxObject(EmptyObject.EMPTY);
        public static object __hx_create(global::Array arr) => new HxObject();

        public virtual bool __hx_deleteField(string field, int hash) => false;

        // A class without its own field switch is read, written and called by member name.
        public virtual object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
        {
            if (Runtime.slowHasField(this, field)) return Runtime.slowGetField(this, field, throwErrors);
            if (isCheck) return Runtime.undefined;
            if (throwErrors) throw new HaxeException("Field not found: " + GetType().Name + "." + field);
            return null;
        }

        public virtual double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties) =>
            Runtime.toDouble(__hx_getField(field, hash, throwErrors, false, handleProperties));

        public virtual object __hx_setField(string field, int hash, object value, bool handleProperties) =>
            Runtime.slowSetField(this, field, value);

        public virtual double __hx_setField_f(string field, int hash, double value, bool handleProperties)
        {
            __hx_setField(field, hash, value, handleProperties);
            return value;
        }

        public virtual object __hx_invokeField(string field, int hash, global::Array dynargs)
        {
            if (GetType().GetMethods().Any(m => m.Name == field)) return Runtime.slowCallField(this, field, dynargs);
            if (__hx_getField(field, hash, true, false, false) is Function f) return f.__hx_invokeDynamic(dynargs);
            throw new HaxeException("Cannot call a field that is not a function: " + GetType().Name + "." + field);
        }

        public virtual void __hx_getFields(global::Array<object> baseArr) { }
    }

    /// <summary>An anonymous Haxe object ({a: 1, b: "x"}): fields kept by hash in the order they were set.</summary>
    public class DynamicObject : HxObject
    {
        private readonly List<int> order = new List<int>();
        private readonly Dictionary<int, object> values = new Dictionary<int, object>();

        public DynamicObject() { }

        public DynamicObject(global::Array<int> hashes, global::Array<object> dynamics, global::Array<int> hashes_f, global::Array<double> dynamics_f)
        {
            for (int i = 0; i < hashes.length; i++) put(hashes[i], dynamics[i]);
            for (int i = 0; i < hashes_f.length; i++) put(hashes_f[i], dynamics_f[i]);
        }

        private object put(int hash, object value)
        {
            if (!values.ContainsKey(hash)) order.Add(hash);
            values[hash] = value;
            return value;
        }

        public override bool __hx_deleteField(string field, int hash)
        {
            if (!values.Remove(hash)) return false;
            order.Remove(hash);
            return true;
        }

        public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) =>
            values.TryGetValue(hash, out var v) ? v : isCheck ? Runtime.undefined : null;

        public override double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties) =>
            values.TryGetValue(hash, out var v) ? Runtime.toDouble(v) : 0.0;

        public override object __hx_setField(string field, int hash, object value, bool handleProperties) => put(hash, value);

        public override double __hx_setField_f(string field, int hash, double value, bool handleProperties)
        {
            put(hash, value);
            return value;
        }

        public override void __hx_getFields(global::Array<object> baseArr)
        {
            foreach (int h in order) baseArr.push(FieldLookup.lookupHash(h));
        }

        public override string ToString()
        {
            var parts = new List<string>();
            foreach (int h in order) parts.Add(FieldLookup.lookupHash(h) + " : " + Runtime.toString(values[h] ?? "null"));
            return parts.Count == 0 ? "{}" : "{ " + string.Join(", ", parts) + " }";
        }
    }

    /// <summary>A Haxe function value.</summary>
    public abstract class Function
    {
        public abstract object __hx_invokeDynamic(global::Array dynArgs);
    }

    /// <summary>A method bound to its object (obj.method taken as a value): calls it by name/hash.</summary>
    public class Closure : Function
    {
        private readonly object obj;
        private readonly string field;
        private readonly int hash;

        public Closure(object obj, string field, int hash)
        {
            this.obj = obj;
            this.field = field;
            this.hash = hash;
        }

        public override object __hx_invokeDynamic(global::Array dynArgs) =>
            Runtime.callField(obj, field, hash, dynArgs ?? new global::Array<object>());

        public override bool Equals(object other) =>
            other is Closure c && ReferenceEquals(c.obj, obj) && c.hash == hash;

        public override int GetHashCode() => (obj?.GetHashCode() ?? 0) ^ hash;
    }
}
