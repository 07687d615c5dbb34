// Stand-in for the native HclAppModule's HclAppProperty: the application's properties by id (last folder, function group, ...).
using System.Collections.Generic;

namespace HclAppModule
{
    public class HclAppProperty
    {
        private readonly Dictionary<uint, object> properties = new Dictionary<uint, object>();

        /// <summary>Leaves value as it is when the property was never set.</summary>
        public bool GetProperty<T>(uint id, ref T value)
        {
            object stored;
            if (!properties.TryGetValue(id, out stored) || !(stored is T))
                return false;
            value = (T)stored;
            return true;
        }

        public void SetProperty<T>(uint id, T value)
        {
            properties[id] = value;
        }
    }
}
