// Stand-in for the Haxe C# runtime (haxe.lang.Runtime, haxe.lang.StringExt): dynamic field get/set/call by name
// and hash (through HxObject's __hx_* members, else .NET reflection), Haxe equality/comparison/conversions,
// string concatenation, and the String methods that Haxe compiles to static calls.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace haxe.lang
{
    public static class Runtime
    {
        /// <summary>What __hx_getField answers with isCheck set when the field does not exist.</summary>
        public static readonly object undefined = new object();

        private static bool isNumber(object o) => o is IConvertible c && c.GetTypeCode() >= TypeCode.Char && c.GetTypeCode() <= TypeCode.Decimal;

        public static bool eq(object v1, object v2)
        {
            if (ReferenceEquals(v1, v2)) return true;
            if (v1 == null || v2 == null) return false;
            if (v1 is string || v2 is string) return v1 is string s1 && v2 is string s2 && s1 == s2;
            if ((isNumber(v1) || v1 is bool) && (isNumber(v2) || v2 is bool)) return toDouble(v1) == toDouble(v2);
            return v1.Equals(v2);
        }

        public static int compare(object v1, object v2)
        {
            if (ReferenceEquals(v1, v2)) return 0;
            if (v1 == null) return -1;
            if (v2 == null) return 1;
            if (v1 is string s1 && v2 is string s2) return System.Math.Sign(string.CompareOrdinal(s1, s2));
            if (isNumber(v1) && isNumber(v2)) return toDouble(v1).CompareTo(toDouble(v2));
            if (v1 is IComparable c) return c.CompareTo(v2);
            throw new HaxeException("Cannot compare " + v1.GetType().Name + " and " + v2.GetType().Name);
        }

        public static int toInt(object obj) =>
            obj == null ? 0 : obj is int i ? i : obj is double d ? (int)d : ((IConvertible)obj).ToInt32(CultureInfo.InvariantCulture);

        public static double toDouble(object obj) =>
            obj == null ? 0.0 : obj is double d ? d : ((IConvertible)obj).ToDouble(CultureInfo.InvariantCulture);

        public static bool toBool(object obj) =>
            obj == null ? false : obj is bool b ? b : isNumber(obj) ? toDouble(obj) != 0 : (bool)obj;

        public static string toString(object obj)
        {
            if (obj == null) return null;
            if (obj is bool b) return b ? "true" : "false";
            if (obj is IFormattable f && isNumber(obj)) return f.ToString(null, CultureInfo.InvariantCulture);
            return obj.ToString();
        }

        /// <summary>String concatenation, null reading "null". (Haxe's takes two strings; a game line passes a
        /// Dynamic as the second, so any value is taken and turned into its string.)</summary>
        public static string concat(object s1, object s2) => (toString(s1) ?? "null") + (toString(s2) ?? "null");

        /// <summary>Converts a dynamic value to T the way Haxe's casts do (numbers convert, the rest is a cast).</summary>
        public static T cast<T>(object obj)
        {
            if (obj is T t) return t;
            if (obj == null) return default(T);
            return (T)coerce(obj, typeof(T));
        }

        private static object coerce(object v, Type to)
        {
            if (v == null) return to.IsValueType ? Activator.CreateInstance(to) : null;
            if (to.IsInstanceOfType(v)) return v;
            if (to == typeof(int)) return toInt(v);
            if (to == typeof(double)) return toDouble(v);
            if (to == typeof(bool)) return toBool(v);
            if (to.IsGenericType && to.GetGenericTypeDefinition() == typeof(Null<>))
                return Activator.CreateInstance(to, coerce(v, to.GetGenericArguments()[0]), true);
            if (to.IsPrimitive && v is IConvertible) return Convert.ChangeType(v, to, CultureInfo.InvariantCulture);
            return v;
        }

        public static object getField(object obj, string field, int fieldHash, bool throwErrors)
        {
            FieldLookup.register(field, fieldHash);
            if (obj is HxObject hx) return hx.__hx_getField(field, fieldHash, throwErrors, false, false);
            return slowGetField(obj, field, throwErrors);
        }

        public static double getField_f(object obj, string field, int fieldHash, bool throwErrors)
        {
            FieldLookup.register(field, fieldHash);
            if (obj is HxObject hx) return hx.__hx_getField_f(field, fieldHash, throwErrors, false);
            return toDouble(slowGetField(obj, field, throwErrors));
        }

        public static object setField(object obj, string field, int fieldHash, object value)
        {
            FieldLookup.register(field, fieldHash);
            if (obj is HxObject hx) return hx.__hx_setField(field, fieldHash, value, false);
            return slowSetField(obj, field, value);
        }

        public static object callField(object obj, string field, int fieldHash, global::Array args)
        {
            FieldLookup.register(field, fieldHash);
            if (obj is HxObject hx) return hx.__hx_invokeField(field, fieldHash, args);
            return slowCallField(obj, field, args);
        }

        private static BindingFlags flagsFor(object obj) =>
            BindingFlags.Public | (obj is Type ? BindingFlags.Static : BindingFlags.Instance);

        /// <summary>Field access on a value that is not a Haxe object: strings, then .NET fields, properties, methods.</summary>
        public static object slowGetField(object obj, string field, bool throwErrors)
        {
            if (obj == null)
            {
                if (throwErrors) throw new HaxeException("Null access ." + field);
                return null;
            }
            if (obj is string s)
            {
                if (field == "length") return s.Length;
                return new Closure(s, field, FieldLookup.hash(field));
            }
            Type t = obj as Type ?? obj.GetType();
            object target = obj is Type ? null : obj;
            var f = t.GetField(field, flagsFor(obj));
            if (f != null) return f.GetValue(target);
            var p = t.GetProperty(field, flagsFor(obj));
            if (p != null && p.GetIndexParameters().Length == 0) return p.GetValue(target);
            if (t.GetMethods(flagsFor(obj)).Any(m => m.Name == field)) return new Closure(obj, field, FieldLookup.hash(field));
            if (throwErrors) throw new HaxeException("Field not found: " + t.Name + "." + field);
            return null;
        }

        public static bool slowHasField(object obj, string field)
        {
            if (obj == null) return false;
            if (obj is string) return field == "length";
            Type t = obj as Type ?? obj.GetType();
            return t.GetMember(field, flagsFor(obj)).Length > 0;
        }

        public static object slowSetField(object obj, string field, object value)
        {
            if (obj == null) throw new HaxeException("Null access ." + field);
            Type t = obj as Type ?? obj.GetType();
            object target = obj is Type ? null : obj;
            var f = t.GetField(field, flagsFor(obj));
            if (f != null) { f.SetValue(target, coerce(value, f.FieldType)); return value; }
            var p = t.GetProperty(field, flagsFor(obj));
            if (p != null && p.CanWrite) { p.SetValue(target, coerce(value, p.PropertyType)); return value; }
            throw new HaxeException("Field not found: " + t.Name + "." + field);
        }

        /// <summary>Method call on a value that is not a Haxe object: String methods, else the .NET method of that
        /// name taking that many arguments (converted as Haxe would), else a field holding a function.</summary>
        public static object slowCallField(object obj, string field, global::Array args)
        {
            if (obj == null) throw new HaxeException("Null access ." + field);
            object[] argv = new object[args == null ? 0 : args.length];
            for (int i = 0; i < argv.Length; i++) argv[i] = args[i];
            if (obj is string s) return StringExt.call(s, field, argv);
            Type t = obj as Type ?? obj.GetType();
            foreach (var m in t.GetMethods(flagsFor(obj)))
            {
                var ps = m.GetParameters();
                if (m.Name != field || argv.Length > ps.Length || ps.Skip(argv.Length).Any(p => !p.IsOptional)) continue;
                var call = new object[ps.Length];
                for (int i = 0; i < ps.Length; i++) call[i] = i < argv.Length ? coerce(argv[i], ps[i].ParameterType) : ps[i].DefaultValue;
                return m.Invoke(obj is Type ? null : obj, call);
            }
            if (slowGetField(obj, field, false) is Function fn && !(fn is Closure)) return fn.__hx_invokeDynamic(args);
            throw new HaxeException("Method not found: " + t.Name + "." + field + " with " + argv.Length + " arguments");
        }
    }

    /// <summary>Haxe's String methods, compiled to static calls on the .NET string.</summary>
    public static class StringExt
    {
        public static global::Array<object> split(string me, string delimiter)
        {
            string[] parts = delimiter == ""
                ? me.Select(c => c.ToString()).ToArray()
                : me.Split(new[] { delimiter }, StringSplitOptions.None);
            return new global::Array<object>(parts.Cast<object>().ToArray());
        }

        public static string charAt(string me, int index) =>
            index < 0 || index >= me.Length ? "" : me[index].ToString();

        public static Null<int> charCodeAt(string me, int index) =>
            index < 0 || index >= me.Length ? default(Null<int>) : new Null<int>(me[index], true);

        public static int indexOf(string me, string str, Null<int> startIndex)
        {
            int start = startIndex.hasValue ? startIndex.@value : 0;
            if (start < 0) start = System.Math.Max(0, me.Length + start);
            return start > me.Length ? -1 : me.IndexOf(str, start, StringComparison.Ordinal);
        }

        public static string substr(string me, int pos, Null<int> len)
        {
            int meLen = me.Length, targetLen = meLen;
            if (len.hasValue)
            {
                targetLen = len.@value;
                if (targetLen == 0 || (pos != 0 && targetLen < 0)) return "";
            }
            if (pos < 0) { pos = meLen + pos; if (pos < 0) pos = 0; }
            else if (targetLen < 0) targetLen = meLen + targetLen - pos;
            if (pos + targetLen > meLen) targetLen = meLen - pos;
            if (pos < 0 || targetLen <= 0) return "";
            return me.Substring(pos, targetLen);
        }

        public static string substring(string me, int startIndex, Null<int> endIndex)
        {
            int len = me.Length, end = endIndex.hasValue ? endIndex.@value : len;
            startIndex = System.Math.Min(System.Math.Max(startIndex, 0), len);
            end = System.Math.Min(System.Math.Max(end, 0), len);
            if (startIndex > end) (startIndex, end) = (end, startIndex);
            return me.Substring(startIndex, end - startIndex);
        }

        public static string toLowerCase(string me) => me.ToLowerInvariant();

        public static string toUpperCase(string me) => me.ToUpperInvariant();

        /// <summary>A String method called dynamically (Runtime.callField on a string).</summary>
        internal static object call(string me, string field, object[] a)
        {
            object arg(int i) => i < a.Length ? a[i] : null;
            switch (field)
            {
                case "split": return split(me, Runtime.toString(arg(0)));
                case "charAt": return charAt(me, Runtime.toInt(arg(0)));
                case "charCodeAt": return charCodeAt(me, Runtime.toInt(arg(0))).toDynamic();
                case "indexOf": return indexOf(me, Runtime.toString(arg(0)), Null<int>.ofDynamic<int>(arg(1)));
                case "substr": return substr(me, Runtime.toInt(arg(0)), Null<int>.ofDynamic<int>(arg(1)));
                case "substring": return substring(me, Runtime.toInt(arg(0)), Null<int>.ofDynamic<int>(arg(1)));
                case "toLowerCase": return toLowerCase(me);
                case "toUpperCase": return toUpperCase(me);
                case "toString": return me;
                default: throw new HaxeException("String has no method " + field);
            }
        }
    }
}
