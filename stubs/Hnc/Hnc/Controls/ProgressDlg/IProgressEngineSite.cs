// Stand-in for the vendor framework's IProgressEngineSite.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.ProgressDlg
{
    public interface IProgressEngineSite
    {
    }
}
