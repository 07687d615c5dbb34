// Stand-in for the vendor framework's UpdaterManager.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Manager
{
    public class UpdaterManager
    {
    }
}
