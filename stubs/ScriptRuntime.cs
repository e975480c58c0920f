// Stand-in for the engine's script runtime that the scripts converted from UnityScript still call
// (Boo.Lang.Runtime and UnityScript.Lang); no registry serves either. Only the members called.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>Numbers and strings by value, other objects by reference.</summary>
        public static bool EqualityOperator(object lhs, object rhs) => Equals(lhs, rhs);

        public static string op_Addition(string lhs, string rhs) => lhs + rhs;
    }
}

namespace UnityScript.Lang
{
    /// <summary>A list that grows when the item just past its end is set.</summary>
    public class Array : IEnumerable
    {
        readonly List<object> items;

        public Array(IEnumerable items) { this.items = new List<object>(items.Cast<object>()); }

        public static explicit operator Array(System.Array items) => new Array(items);

        public int length => items.Count;

        public object this[int index]
        {
            get => items[index];
            set
            {
                if (index == items.Count) items.Add(value);
                else items[index] = value;
            }
        }

        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    public static class Extensions
    {
        public static int get_length(System.Array array) => array.Length;
    }
}
