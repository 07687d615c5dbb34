using System;
using System.Collections.Generic;
using Hsl.Define;

namespace Hsl
{
    /// <summary>
    /// Frame properties kept for the whole application (status bar state, create-movie settings),
    /// each stored under its HslFrameProperty id and read back as stored.
    /// </summary>
    class HslAppProperty : IDisposable
    {
        private bool disposed;

        private Dictionary<HslDef.HslFrameProperty, object> Properties { get; set; }

        public HslAppProperty()
        {
            Properties = new Dictionary<HslDef.HslFrameProperty, object>();
        }

        #region IDisposable
        public void Dispose()
        {
            Dispose(true);
        }

        private void Dispose(bool disposing)
        {
            if (disposed) return;

            if (disposing)
                Properties.Clear();
            disposed = true;
        }
        #endregion

        /// <summary>
        /// Returns the value stored for the property, or null when none was set.
        /// </summary>
        public object GetProperty(HslDef.HslFrameProperty frameProperty)
        {
            object value;
            return Properties.TryGetValue(frameProperty, out value) ? value : null;
        }

        public void SetProperty(HslDef.HslFrameProperty frameProperty, object value)
        {
            Properties[frameProperty] = value;
        }
        /// <summary> The property stored under a numeric id, such as a date type from the date/time locale tables. </summary>
        public object GetProperty(int propertyId) { return GetProperty((HslDef.HslFrameProperty)propertyId); }
    } // End of class : HslAppProperty IDisposable
} // End of namespace Hsl
