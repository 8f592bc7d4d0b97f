// Stand-in for the Boo runtime (Boo.Lang.Runtime.RuntimeServices) that decompiled Boo/UnityScript scripts call:
// string concatenation, Boo's equality (numbers by value), coercion to a type, and unboxing with conversion.
// The namespace Boo.Lang, which the scripts import, exists through it.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string lhs, string rhs) => string.Concat(lhs, rhs);

        public static string op_Addition(string lhs, object rhs) => string.Concat(lhs, rhs);

        public static string op_Addition(object lhs, string rhs) => string.Concat(lhs, rhs);

        private static bool isNumber(object o) =>
            o is IConvertible c && c.GetTypeCode() >= TypeCode.Char && c.GetTypeCode() <= TypeCode.Decimal;

        public static bool EqualityOperator(object lhs, object rhs)
        {
            if (ReferenceEquals(lhs, rhs)) return true;
            if (lhs == null || rhs == null) return false;
            if (isNumber(lhs) && isNumber(rhs))
            {
                var inv = CultureInfo.InvariantCulture;
                return lhs is decimal || rhs is decimal
                    ? ((IConvertible)lhs).ToDecimal(inv) == ((IConvertible)rhs).ToDecimal(inv)
                    : ((IConvertible)lhs).ToDouble(inv) == ((IConvertible)rhs).ToDouble(inv);
            }
            if (lhs is System.Array a && rhs is System.Array b)
                return a.Length == b.Length && Enumerable.Range(0, a.Length).All(i => EqualityOperator(a.GetValue(i), b.GetValue(i)));
            return lhs.Equals(rhs);
        }

        /// <summary>The value as toType: itself if it already is one, a number converted to a numeric type, or the
        /// result of toType's implicit/explicit conversion operator; else the value unchanged.</summary>
        public static object Coerce(object value, Type toType)
        {
            if (value == null || toType.IsInstanceOfType(value)) return value;
            if (isNumber(value) && (toType.IsPrimitive || toType == typeof(decimal)) && toType != typeof(bool))
                return Convert.ChangeType(value, toType, CultureInfo.InvariantCulture);
            var op = toType.GetMethods(BindingFlags.Public | BindingFlags.Static)
                .Concat(value.GetType().GetMethods(BindingFlags.Public | BindingFlags.Static))
                .FirstOrDefault(m => (m.Name == "op_Implicit" || m.Name == "op_Explicit") && m.ReturnType == toType
                    && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType.IsInstanceOfType(value));
            return op != null ? op.Invoke(null, new[] { value }) : value;
        }

        private static IConvertible number(object value) =>
            value as IConvertible ?? throw new InvalidCastException("Cannot unbox " + (value?.GetType().Name ?? "null") + " as a number");

        public static int UnboxInt32(object value) => value is int i ? i : number(value).ToInt32(CultureInfo.InvariantCulture);

        public static long UnboxInt64(object value) => value is long l ? l : number(value).ToInt64(CultureInfo.InvariantCulture);

        public static bool op_Equality(System.Array lhs, System.Array rhs) => EqualityOperator(lhs, rhs);

        public static float UnboxSingle(object value) => value is float f ? f : number(value).ToSingle(CultureInfo.InvariantCulture);

        public static double UnboxDouble(object value) => value is double d ? d : number(value).ToDouble(CultureInfo.InvariantCulture);

        public static bool UnboxBoolean(object value) => value is bool b ? b : number(value).ToBoolean(CultureInfo.InvariantCulture);

        /// <summary>Boo truth: null is false, a bool itself, a number non-zero, a string non-empty, anything else true.</summary>
        public static bool ToBool(object value)
        {
            switch (value)
            {
                case null: return false;
                case bool b: return b;
                case string s: return s.Length > 0;
                default: return !isNumber(value) || ((IConvertible)value).ToDouble(CultureInfo.InvariantCulture) != 0;
            }
        }
    }
}
