// Small working replacement of UnityScript.Lang (UnityScript's runtime, not served by NuGet): the
// growable Array and the foreach helpers that the converted scripts call.
using System;
using System.Collections;

namespace UnityScript.Lang
{
    public class Array : IEnumerable
    {
        readonly ArrayList items = new ArrayList();
        public Array() { }
        public Array(IEnumerable values) { foreach (var v in values) items.Add(v); }
        public int length => items.Count;
        public object this[int index] { get => items[index]; set => items[index] = value; }
        public void Add(object value) => items.Add(value);
        public void RemoveAt(int index) => items.RemoveAt(index);
        public void Clear() => items.Clear();

        public System.Array ToBuiltin(Type type)
        {
            var result = System.Array.CreateInstance(type, items.Count);
            items.CopyTo(result);
            return result;
        }

        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    public static class UnityRuntimeServices
    {
        // Over a list, the enumerator can write the loop variable back to the element it stands on.
        public static IEnumerator GetEnumerator(object collection) =>
            collection is IList list ? new ListCursor(list) : ((IEnumerable)collection).GetEnumerator();

        public static void Update(IEnumerator enumerator, object newValue)
        {
            if (enumerator is ListCursor cursor) cursor.list[cursor.index] = newValue;
        }

        sealed class ListCursor : IEnumerator
        {
            internal readonly IList list;
            internal int index = -1;
            public ListCursor(IList list) { this.list = list; }
            public object Current => list[index];
            public bool MoveNext() => ++index < list.Count;
            public void Reset() => index = -1;
        }
    }
}
