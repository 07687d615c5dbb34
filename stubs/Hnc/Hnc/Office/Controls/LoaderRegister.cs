// Stand-in for the vendor framework's LoaderRegister.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Controls
{
    public class LoaderRegister
    {
        public static void Register(Hnc.Frame.FrameEngine frameEngine) { }
    }
}
