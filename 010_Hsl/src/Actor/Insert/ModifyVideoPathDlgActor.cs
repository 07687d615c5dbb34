using HncParameterSetModule;
using HncOfficeModule;
using HncShapeModule;
using HslAppModule;
using HncDrawingModule;

namespace Hsl.Actor.Insert
{
    /// <summary>
    /// All behavior comes from InsertVideoDlgActor. ModifyVideoPath opens the video filter.
    /// </summary>
    class ModifyVideoPathDlgActor : InsertVideoDlgActor
    {
    }
}
