// Stand-in for PelreRoAppModule.PelreRoAppProxy, the native module's application proxy of the PelreRo dictionary; it holds no native state to release.
using System;

namespace PelreRoAppModule
{
    public class PelreRoAppProxy : IDisposable
    {
        public void Dispose()
        {
        }
    }
}
