// Stand-in for the engine's script runtime's list, UnityScript.Lang.Array, that the computer car's
// script, converted from UnityScript, still uses; no registry serves it. Only the members called.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityScript.Lang
{
    /// <summary>A list that grows when the item just past its end is set.</summary>
    public class Array
    {
        readonly List<object> items;

        public Array(IEnumerable items) { this.items = new List<object>(items.Cast<object>()); }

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
    }
}
