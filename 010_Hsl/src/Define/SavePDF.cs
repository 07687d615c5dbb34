namespace Hsl
{
    /// <summary>
    /// Items of the engine's save-as-PDF set; the publish options travel in the item set
    /// PdfPublishType.
    /// </summary>
    public static class SavePDF
    {
        public enum ItemSet
        {
            PdfPublishType = 0x7300,
        }

        public enum Item
        {
            PdfPublishType = 1,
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
