// Stand-in for the UnityScript runtime (UnityScript.Lang): the dynamic JavaScript-style Array, the empty
// enumerator that compiled coroutines without a yield return, and the string extensions (s.length).
using System.Collections;

namespace UnityScript.Lang
{
    public class Array : CollectionBase
    {
        public Array() { }

        public Array(params object[] items) { InnerList.AddRange(items); }

        public object this[int index]
        {
            get => InnerList[index];
            set
            {
                while (InnerList.Count <= index) InnerList.Add(null);
                InnerList[index] = value;
            }
        }

        public int length
        {
            get => InnerList.Count;
            set
            {
                if (value < InnerList.Count) InnerList.RemoveRange(value, InnerList.Count - value);
                while (InnerList.Count < value) InnerList.Add(null);
            }
        }

        public int Add(object value) => InnerList.Add(value);

        public object Shift()
        {
            if (InnerList.Count == 0) return null;
            object first = InnerList[0];
            InnerList.RemoveAt(0);
            return first;
        }

        public int Push(object value)
        {
            InnerList.Add(value);
            return InnerList.Count;
        }

        /// <summary>Removes deleteCount items at start and puts items there; returns the removed ones.</summary>
        public Array splice(int start, int deleteCount, params object[] items)
        {
            if (start < 0) start = System.Math.Max(0, InnerList.Count + start);
            start = System.Math.Min(start, InnerList.Count);
            deleteCount = System.Math.Max(0, System.Math.Min(deleteCount, InnerList.Count - start));
            var removed = new Array(InnerList.GetRange(start, deleteCount).ToArray());
            InnerList.RemoveRange(start, deleteCount);
            InnerList.InsertRange(start, items ?? new object[0]);
            return removed;
        }

        public string join(string sep) => string.Join(sep, (object[])InnerList.ToArray());

        public override string ToString() => join(",");
    }

    public static class UnityRuntimeServices
    {
        public static IEnumerator EmptyEnumerator => new object[0].GetEnumerator();
        public static IEnumerator GetEnumerator(object o) => ((IEnumerable)o).GetEnumerator();
        // UnityScript writes a changed loop variable back into its collection; a Transform's children need no write-back.
        public static void Update(IEnumerator e, object newValue) { }
    }

    public static class Extensions
    {
        public static int get_length(string s) => s.Length;
        public static int get_length(System.Array a) => a.Length;
    }
}

// UnityScript's global functions.
namespace UnityScript.Lang
{
    public static class UnityBuiltins
    {
        public static int parseInt(string s) => int.TryParse(s, out var i) ? i : 0;
        public static float parseFloat(string s) => float.TryParse(s, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var f) ? f : float.NaN;
    }
}
