namespace Hsl.Dlg
{
    /// <summary>
    /// Items of the save-as-PDF option dialog's set: output range, layout and the security
    /// choices (method, encryption and password) that the converter carries to the engine.
    /// </summary>
    static class SavePDFOptionDlg
    {
        public enum DlgSet
        {
            UShortType,
            UShortType1,
            UNumber,
            BIHold,
            BIncludeHidden,
            BOpenLastView,
            BOutPutDocument,
            BSecurMethod,
            BEncryType,
            ItemPassword,
        }
    }
}
