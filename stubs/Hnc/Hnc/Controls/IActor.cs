// Stand-in for the vendor framework's IActor (a command's runner).
using System;

namespace Hnc.Controls
{
    public interface IActor : IDisposable
    {
        bool Run(RunEventArgs args);
    }
}
