/*
 * Declares two printer queries: whether printer information exists and the maximum copy count.
 */
using System;

namespace Hcl.Dialog
{
    public interface IHclPrintDlgPrinterInfo
    {
        Boolean IsExistPrinterInfo();
        Int32 GetMaxCopies();
    }
}
