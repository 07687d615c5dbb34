// Stand-in for the vendor framework's DelegateExtensions.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Native
{
    public static class DelegateExtensions
    {
        // The framework's release of a handler field: a delegate holds no resources, so nothing is freed.
        public static void Dispose(this Delegate handler) { }
    }
}
