// Stand-in for the native engine module's HslWSAnimationBase (the animation pane's model of the working slide).
using System.Collections.Generic;
namespace HslAppModule
{
    public class HslWSAnimationBase
    {
        private readonly object nativeBase;

        public HslWSAnimationBase(object nativeBase)
        {
            this.nativeBase = nativeBase;
        }

        private List<int> selectItems;
        public void SetSelectItems(List<int> p0) { selectItems = p0; }
        public bool Notify_ChangeOrder(List<int> p0, int p1) { return default(bool); }
        public void Notify_EndPreview() {  }
        public List<int> GetSelectItems() { return selectItems; }
        public bool Notify_OnExpand(uint p0, bool p1) { return default(bool); }
        public bool Notify_ChangeStartEndTime(uint p0, uint p1, uint p2, uint p3) { return default(bool); }
        public void Notify_SelectItem(List<int> p0) {  }
        public bool IsEnablePreviewBtn() { return default(bool); }
        public void Clean() {  }
        public List<int> GetShapeSelect() { return new List<int>(); }
        public bool IsPlayPreviewing() { return default(bool); }
        public int GetAnimationCount() { return default(int); }
        public bool GetItemInfo(uint p0, AnimItemDataType p1) { return default(bool); }
        public bool IsSkipItem(uint p0) { return default(bool); }
        public int GetItemNodeType(uint p0) { return default(int); }
        public int PreviewRuns { get; private set; }
        public void Notify_RunCurrentPreview() { PreviewRuns++; }
        public bool Notify_RunPreview(List<int> selectedIndexes) { SetSelectItems(selectedIndexes); PreviewRuns++; return true; }
        public void UpdateShapeSelect() { }
        public bool Notify_ChangeOrder(bool isUp) { return Notify_ChangeOrder(GetSelectItems(), isUp ? -1 : 1); }
    }
}
