// Stand-in for the native HclAppModule's HclMarker: a handle to one open document, giving its document proxy.
using System;
using System.Collections.Generic;

namespace HclAppModule
{
    public class HclMarker
    {
        private static readonly Dictionary<IntPtr, HclDocProxy> docs = new Dictionary<IntPtr, HclDocProxy>();

        public HclMarker(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; private set; }

        public HclDocProxy GetDocProxy()
        {
            // One document proxy per handle, so markers made again for the same handle share its state.
            lock (docs)
            {
                HclDocProxy doc;
                if (!docs.TryGetValue(Handle, out doc))
                {
                    doc = new HclDocProxy();
                    docs.Add(Handle, doc);
                }
                return doc;
            }
        }
    }
}
