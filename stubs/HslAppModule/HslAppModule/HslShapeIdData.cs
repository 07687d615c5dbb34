// Stand-in for the native engine module's HslShapeIdData (one shape of the selection pane's tree).
using System.Collections.Generic;

namespace HslAppModule
{
    public class HslShapeIdData
    {
        public uint shapeID;
        public bool IsInk;
        public bool IsSelected;
        public List<HslShapeIdData> child;
    }
}
