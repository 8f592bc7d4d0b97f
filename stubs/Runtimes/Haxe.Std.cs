// Stand-in for the Haxe standard library as compiled for C# (global namespace: Reflect, Std, DateTools; haxe.Json;
// Math is in Haxe.Math.cs): reflection over Haxe and .NET objects, string/number conversions, and JSON that reads
// into DynamicObject / Array<object> / int / double / string / bool / null and writes them back.
using System.Globalization;
using System.Text;
using haxe.lang;

public static class Reflect
{
    public static object field(object o, string field)
    {
        if (o is HxObject hx) return hx.__hx_getField(field, FieldLookup.hash(field), false, false, true);
        return Runtime.slowGetField(o, field, false);
    }

    public static void setField(object o, string field, object value)
    {
        if (o is HxObject hx) hx.__hx_setField(field, FieldLookup.hash(field), value, true);
        else Runtime.slowSetField(o, field, value);
    }

    public static bool hasField(object o, string field)
    {
        if (o is HxObject hx) return hx.__hx_getField(field, FieldLookup.hash(field), false, true, false) != Runtime.undefined;
        return Runtime.slowHasField(o, field);
    }

    public static Array<object> fields(object o)
    {
        var ret = new Array<object>();
        if (o is HxObject hx) hx.__hx_getFields(ret);
        return ret;
    }
}

public static class Std
{
    public static int @int(double x) => (int)x;

    public static string @string(object s) => s == null ? "null" : Runtime.toString(s);

    /// <summary>Leading spaces, a sign, then decimal digits (or 0x and hex digits); no digits gives null.</summary>
    public static Null<int> parseInt(string x)
    {
        if (x == null) return default(Null<int>);
        int i = 0, n = x.Length;
        while (i < n && char.IsWhiteSpace(x[i])) i++;
        bool neg = i < n && (x[i] == '-' || x[i] == '+') && x[i++] == '-';
        bool hex = i + 1 < n && x[i] == '0' && (x[i + 1] == 'x' || x[i + 1] == 'X');
        if (hex) i += 2;
        long v = 0;
        int start = i;
        for (; i < n; i++)
        {
            int d = x[i] >= '0' && x[i] <= '9' ? x[i] - '0'
                : hex && char.ToLowerInvariant(x[i]) >= 'a' && char.ToLowerInvariant(x[i]) <= 'f' ? char.ToLowerInvariant(x[i]) - 'a' + 10 : -1;
            if (d < 0) break;
            v = unchecked(v * (hex ? 16 : 10) + d);
        }
        if (i == start) return default(Null<int>);
        return new Null<int>(unchecked((int)(neg ? -v : v)), true);
    }
}

public static class DateTools
{
    /// <summary>Splits a duration in milliseconds into { days, hours, minutes, seconds, ms }.</summary>
    public static object parse(double t)
    {
        double s = t / 1000, m = s / 60, h = m / 60;
        var o = new DynamicObject();
        Reflect.setField(o, "ms", t % 1000);
        Reflect.setField(o, "seconds", (int)(s % 60));
        Reflect.setField(o, "minutes", (int)(m % 60));
        Reflect.setField(o, "hours", (int)(h % 24));
        Reflect.setField(o, "days", (int)(h / 24));
        return o;
    }
}

namespace haxe
{
    public static class Json
    {
        public static object parse(string text) => new Parser(text).parseAll();

        public static string stringify(object value)
        {
            var sb = new StringBuilder();
            write(sb, value);
            return sb.ToString();
        }

        private static void write(StringBuilder sb, object v)
        {
            switch (v)
            {
                case null: sb.Append("null"); break;
                case bool b: sb.Append(b ? "true" : "false"); break;
                case string s: quote(sb, s); break;
                case double d when double.IsNaN(d) || double.IsInfinity(d): sb.Append("null"); break;
                case float f when float.IsNaN(f) || float.IsInfinity(f): sb.Append("null"); break;
                case System.IConvertible n when n.GetTypeCode() >= System.TypeCode.SByte && n.GetTypeCode() <= System.TypeCode.Decimal:
                    sb.Append(Runtime.toString(n)); break;
                case global::Array a:
                    sb.Append('[');
                    for (int i = 0; i < a.length; i++) { if (i > 0) sb.Append(','); write(sb, a[i]); }
                    sb.Append(']');
                    break;
                case HxObject o:
                    sb.Append('{');
                    var names = Reflect.fields(o);
                    for (int i = 0; i < names.length; i++)
                    {
                        if (i > 0) sb.Append(',');
                        string name = (string)names[i];
                        quote(sb, name);
                        sb.Append(':');
                        write(sb, Reflect.field(o, name));
                    }
                    sb.Append('}');
                    break;
                default: quote(sb, v.ToString()); break;
            }
        }

        private static void quote(StringBuilder sb, string s)
        {
            sb.Append('"');
            foreach (char c in s)
            {
                switch (c)
                {
                    case '"': sb.Append("\\\""); break;
                    case '\\': sb.Append("\\\\"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\t': sb.Append("\\t"); break;
                    case '\b': sb.Append("\\b"); break;
                    case '\f': sb.Append("\\f"); break;
                    default:
                        if (c < 0x20) sb.Append("\\u").Append(((int)c).ToString("x4"));
                        else sb.Append(c);
                        break;
                }
            }
            sb.Append('"');
        }

        private sealed class Parser
        {
            private readonly string s;
            private int pos;

            public Parser(string s) { this.s = s ?? ""; }

            public object parseAll()
            {
                object v = value();
                skip();
                if (pos < s.Length) fail();
                return v;
            }

            private void fail() =>
                throw new HaxeException("Invalid char " + (pos < s.Length ? s[pos].ToString() : "EOF") + " at position " + pos);

            private void skip()
            {
                while (pos < s.Length && (s[pos] == ' ' || s[pos] == '\t' || s[pos] == '\r' || s[pos] == '\n')) pos++;
            }

            private void expect(char c)
            {
                skip();
                if (pos >= s.Length || s[pos] != c) fail();
                pos++;
            }

            private bool word(string w, out int length)
            {
                length = w.Length;
                return string.CompareOrdinal(s, pos, w, 0, w.Length) == 0;
            }

            private object value()
            {
                skip();
                if (pos >= s.Length) fail();
                char c = s[pos];
                if (c == '{') return obj();
                if (c == '[') return arr();
                if (c == '"') return str();
                if (c == '-' || (c >= '0' && c <= '9')) return number();
                if (word("true", out int n)) { pos += n; return true; }
                if (word("false", out n)) { pos += n; return false; }
                if (word("null", out n)) { pos += n; return null; }
                fail();
                return null;
            }

            private object obj()
            {
                var o = new DynamicObject();
                pos++;
                skip();
                if (pos < s.Length && s[pos] == '}') { pos++; return o; }
                while (true)
                {
                    skip();
                    if (pos >= s.Length || s[pos] != '"') fail();
                    string name = str();
                    expect(':');
                    Reflect.setField(o, name, value());
                    skip();
                    if (pos < s.Length && s[pos] == ',') { pos++; continue; }
                    expect('}');
                    return o;
                }
            }

            private object arr()
            {
                var a = new Array<object>();
                pos++;
                skip();
                if (pos < s.Length && s[pos] == ']') { pos++; return a; }
                while (true)
                {
                    a.push(value());
                    skip();
                    if (pos < s.Length && s[pos] == ',') { pos++; continue; }
                    expect(']');
                    return a;
                }
            }

            private string str()
            {
                var sb = new StringBuilder();
                pos++;
                while (true)
                {
                    if (pos >= s.Length) fail();
                    char c = s[pos++];
                    if (c == '"') return sb.ToString();
                    if (c != '\\') { sb.Append(c); continue; }
                    if (pos >= s.Length) fail();
                    char e = s[pos++];
                    switch (e)
                    {
                        case 'n': sb.Append('\n'); break;
                        case 'r': sb.Append('\r'); break;
                        case 't': sb.Append('\t'); break;
                        case 'b': sb.Append('\b'); break;
                        case 'f': sb.Append('\f'); break;
                        case 'u':
                            if (pos + 4 > s.Length) fail();
                            sb.Append((char)int.Parse(s.Substring(pos, 4), NumberStyles.HexNumber));
                            pos += 4;
                            break;
                        default: sb.Append(e); break;
                    }
                }
            }

            /// <summary>An integer literal that fits in 32 bits is an int, any other number a double.</summary>
            private object number()
            {
                int start = pos;
                bool isFloat = false;
                if (s[pos] == '-') pos++;
                // Any run of digits, dots, signs and exponent letters is taken and left to
                // int/double parsing, so "01" reads as 1, while Haxe's own parser checks the
                // number grammar and rejects a leading zero.
                while (pos < s.Length && "0123456789.eE+-".IndexOf(s[pos]) >= 0)
                {
                    if (s[pos] == '.' || s[pos] == 'e' || s[pos] == 'E') isFloat = true;
                    pos++;
                }
                string lit = s.Substring(start, pos - start);
                if (!isFloat && int.TryParse(lit, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out int i)) return i;
                if (double.TryParse(lit, NumberStyles.Float, CultureInfo.InvariantCulture, out double d)) return d;
                pos = start;
                fail();
                return null;
            }
        }
    }
}
