// Stand-in for the vendor framework's ButtonImpl.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Native
{
    public class ButtonImpl : System.Windows.Controls.Button
    {
    }
}
