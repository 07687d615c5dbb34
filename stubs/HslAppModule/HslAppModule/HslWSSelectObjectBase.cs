// Stand-in for the native engine module's HslWSSelectObjectBase (the selection pane's model of the working slide's shapes).
namespace HslAppModule
{
    public class HslWSSelectObjectBase
    {
        private readonly object nativeBase;

        public HslWSSelectObjectBase(object nativeBase)
        {
            this.nativeBase = nativeBase;
        }

        public System.Collections.Generic.List<HslShapeIdData> GetAllShapeId() { return new System.Collections.Generic.List<HslShapeIdData>(); }
        public bool IsVisible(object p0, object p1) { return default(bool); }
        public bool GetShapeDataByID(uint shapeID, bool isInk, ref string name, ref bool isVisible) { return false; }
        public bool IsAllShapeHidden() { return default(bool); }
        public bool AllShapesHidden { get; private set; }
        public void ToggleAllShapeHidden(bool isHidden) { AllShapesHidden = isHidden; }
        public void ToggleVisible(uint shapeId, bool isInk) { }
        public void ChangeShapeName(uint shapeId, bool isInk, string name) { }
        public void SetShapeSelect(System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<uint, bool>> shapes, bool isSelect) { }
    }
}
