// Stand-in for the vendor framework's EditImpl.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Native
{
    public class EditImpl : System.Windows.Controls.TextBox
    {
    }
}
