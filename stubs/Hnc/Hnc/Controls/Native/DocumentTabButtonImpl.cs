// Stand-in for the vendor framework's DocumentTabButtonImpl.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Native
{
    public class DocumentTabButtonImpl : System.Windows.Controls.Button
    {
    }
}
