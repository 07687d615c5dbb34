// Stand-in for the native engine module's HslWSCommentBase (a workspace pane's model of the document).
namespace HslAppModule
{
    public class HslWSCommentBase
    {
        private readonly object nativeBase;

        public HslWSCommentBase(object nativeBase)
        {
            this.nativeBase = nativeBase;
        }

        public bool IsExistCommentCurrentPage() { return default(bool); }
        public bool IsExistCommentDocument() { return default(bool); }
        public System.Collections.Generic.List<HslCommentItemData> GetPageCommentItems() { return new System.Collections.Generic.List<HslCommentItemData>(); }
        public int GetHoverCommentIndex() { return default(int); }
        public int GetSelectedCommentIndex() { return default(int); }
    }
}
