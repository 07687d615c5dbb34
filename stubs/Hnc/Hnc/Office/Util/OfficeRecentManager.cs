// Stand-in for the vendor framework's OfficeRecentManager.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Util
{
    public class OfficeRecentManager : Hnc.Controls.Manager.RecentManager
    {
    }
}
