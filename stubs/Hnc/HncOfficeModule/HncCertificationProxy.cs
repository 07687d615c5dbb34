// Stand-in for the native office module's HncCertificationProxy: the product licence check; there is no licence server here, so every check refuses.
using System;

namespace HncOfficeModule
{
    public class HncCertificationProxy : IDisposable
    {
        public bool InvalidateProductID() { return false; }
        public bool ValidateProductID() { return false; }
        public void Dispose() { }
    }
}
