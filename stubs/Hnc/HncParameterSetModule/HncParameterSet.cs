// Stand-in for the vendor parameter-set module's HncParameterSet: a set of items by id.
using System;
using System.Collections.Generic;

namespace HncParameterSetModule
{
    public class HncParameterSet : IDisposable
    {
        private readonly Dictionary<int, object> items = new Dictionary<int, object>();
        private readonly Dictionary<int, int> types = new Dictionary<int, int>();
        private int setId;

        public HncParameterSet() { }
        public HncParameterSet(int setId) { this.setId = setId; }
        public HncParameterSet(uint setId) { this.setId = (int)setId; }

        public int GetSetID() { return setId; }
        public bool ItemExist(int id) { return items.ContainsKey(id); }
        public bool ItemExist(uint id) { return ItemExist((int)id); }
        public IEnumerable<int> ItemIds { get { return items.Keys; } }
        /// <summary>The type code given with the item (0 when set without one).</summary>
        public int GetItemType(int id) { int type; return types.TryGetValue(id, out type) ? type : 0; }
        public object GetItem(int id) { object value; return items.TryGetValue(id, out value) ? value : null; }
        public void SetItem(int id, int type, object value) { items[id] = value; types[id] = type; }

        public int GetInt(int id) { return ToInt(GetItem(id)); }
        public int GetInt(uint id) { return GetInt((int)id); }
        public uint GetUInt(int id) { return unchecked((uint)ToLong(GetItem(id))); }
        public uint GetUInt(uint id) { return GetUInt((int)id); }
        public double GetDouble(int id) { object v = GetItem(id); return v == null ? 0 : Convert.ToDouble(v); }
        public double GetDouble(uint id) { return GetDouble((int)id); }
        public string GetString(int id) { object v = GetItem(id); return v == null ? "" : v.ToString(); }
        public string GetString(uint id) { return GetString((int)id); }
        public HncParameterSet GetItemSet(int id) { return GetItem(id) as HncParameterSet; }
        public HncParameterSet GetItemSet(uint id) { return GetItemSet((int)id); }
        public HncParameterArray GetItemArray(int id) { return GetItem(id) as HncParameterArray; }
        public HncParameterArray GetItemArray(uint id) { return GetItemArray((int)id); }

        public void SetInt(int id, int value) { SetItem(id, 5, value); }
        public void SetInt(int id, int type, int value) { SetItem(id, type, value); }
        public void SetInt(uint id, int value) { SetInt((int)id, value); }
        public void SetInt(uint id, int type, int value) { SetInt((int)id, type, value); }
        public void SetUInt(int id, uint value) { SetItem(id, 6, value); }
        public void SetUInt(int id, int type, uint value) { SetItem(id, type, value); }
        public void SetUInt(uint id, uint value) { SetUInt((int)id, value); }
        public void SetUInt(uint id, int type, uint value) { SetUInt((int)id, type, value); }
        public void SetUInt(uint id, uint type, uint value) { SetItem((int)id, (int)type, value); }
        public void SetDouble(int id, double value) { SetItem(id, 11, value); }
        public void SetDouble(int id, int type, double value) { SetItem(id, type, value); }
        public void SetString(int id, string value) { SetItem(id, 1, value); }
        public void SetString(uint id, string value) { SetString((int)id, value); }
        public void SetItemSet(int id, HncParameterSet set) { SetItem(id, 32768, set); }
        public void SetItemSet(uint id, HncParameterSet set) { SetItemSet((int)id, set); }
        public void SetItemArray(int id, HncParameterArray array) { SetItem(id, 32769, array); }
        public void SetItemArray(uint id, HncParameterArray array) { SetItemArray((int)id, array); }

        public void RemoveItem(int id) { items.Remove(id); types.Remove(id); }
        public void RemoveItem(uint id) { RemoveItem((int)id); }
        public void RemoveAll() { items.Clear(); types.Clear(); }
        /// <summary>Removes every item and takes the given set id.</summary>
        public void RemoveAll(int setId) { RemoveAll(); this.setId = setId; }

        /// <summary>Makes the given set a copy of this one (its id and items), as every caller uses it: source.Clone(target).</summary>
        public void Clone(HncParameterSet target)
        {
            target.RemoveAll(setId);
            foreach (KeyValuePair<int, object> item in items)
            {
                target.SetItem(item.Key, GetItemType(item.Key), item.Value);
            }
        }

        /// <summary>Copies every item of the given set into this one, over items with the same id.</summary>
        public void Merge(HncParameterSet source)
        {
            foreach (KeyValuePair<int, object> item in source.items)
            {
                SetItem(item.Key, source.GetItemType(item.Key), item.Value);
            }
        }

        public int GetItemCount() { return items.Count; }

        public void Dispose() { }

        internal static int ToInt(object value) { return unchecked((int)ToLong(value)); }
        internal static long ToLong(object value)
        {
            if (value == null) return 0;
            if (value is bool) return (bool)value ? 1 : 0;
            if (value is uint) return (uint)value;
            if (value is IConvertible) return Convert.ToInt64(value);
            return 0;
        }
        public void SetUInt(int id, uint type, uint value) { SetItem(id, (int)type, value); }
        public void SetUInt(int id, int type, int value) { SetItem(id, type, unchecked((uint)value)); }
        public float GetFloat(int id) { object v = GetItem(id); return v == null ? 0 : Convert.ToSingle(v); }
        public enum SET_ID { SET_VIDEO_SAVE_AVI = 0xe400 }
        // Kinds of item value, as the type argument of the setters takes them.
        public enum ValueType { Bool = 2, Int8 = 3, Int16 = 4, Int32 = 5, UInt8 = 7, UInt16 = 8, UInt32 = 9, Float32 = 10, Float64 = 11 }
        public enum ParameterId { Category = 1, Selection }
        public enum ArrayId { FilePath = 1 }
        public enum SET_DATA_ID { SDI_Data = 1 }
        public void SetFloat(int arg0, int arg1, float arg2) { SetItem(arg0, arg1, arg2); }
        public float GetFloat(uint id) { return GetFloat((int)id); }
        public void SetFloat(uint id, int type, float value) { SetFloat((int)id, type, value); }
    }
}
