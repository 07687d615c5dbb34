// Stand-in for the vendor framework's IProgressEngineSite.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.ProgressDlg
{
    public interface IProgressEngineSite
    {
        int Id { get; set; }
        bool IsSupportCancel();
        void Cancel();
        IntPtr Run();
        void Complete(IntPtr param);
    }
}
