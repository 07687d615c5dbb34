// Stand-in for the vendor parameter-set module's HncParameterArray: a list of values by index that grows as it is set.
using System;
using System.Collections.Generic;

namespace HncParameterSetModule
{
    public class HncParameterArray : IDisposable
    {
        private readonly List<object> values = new List<object>();

        public HncParameterArray(int size)
        {
            for (int i = 0; i < size; i++)
                values.Add(null);
        }

        public int GetCount() { return values.Count; }
        public object GetAt(int index) { return index >= 0 && index < values.Count ? values[index] : null; }
        public void SetAt(int index, object value)
        {
            while (values.Count <= index)
                values.Add(null);
            values[index] = value;
        }

        public int GetInt(int index) { return HncParameterSet.ToInt(GetAt(index)); }
        public uint GetUInt(int index) { return unchecked((uint)HncParameterSet.ToLong(GetAt(index))); }
        public double GetDouble(int index) { object v = GetAt(index); return v == null ? 0 : Convert.ToDouble(v); }
        public string GetString(int index) { object v = GetAt(index); return v == null ? "" : v.ToString(); }
        public HncParameterSet GetItemSet(int index) { return GetAt(index) as HncParameterSet; }
        public void SetInt(int index, int value) { SetAt(index, value); }
        public void SetInt(int index, int type, int value) { SetAt(index, value); }
        public void SetUInt(int index, uint value) { SetAt(index, value); }
        public void SetDouble(int index, double value) { SetAt(index, value); }
        public void SetString(int index, string value) { SetAt(index, value); }
        public void SetItemSet(int index, HncParameterSet set) { SetAt(index, set); }
        public void Dispose() { }
        // Cuts the array to count items or grows it with empty ones.
        public void SetCount(int count) { while (values.Count > count) values.RemoveAt(values.Count - 1); while (values.Count < count) values.Add(null); }
        public void SetUInt(int index, int type, int value) { SetAt(index, (uint)value); }
        // Makes the given array a copy of this one, as the callers use it: source.Clone(target).
        public void Clone(HncParameterArray target) { target.values.Clear(); target.values.AddRange(values); }
    }
}
