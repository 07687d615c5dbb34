using HncParameterSetModule;
using HncOfficeModule;
using HncShapeModule;
using HslAppModule;
using HncDrawingModule;

namespace Hsl.Actor.Insert
{
    /// <summary>
    /// All behavior comes from InsertVideoDlgActor. The audio filter is chosen by ActionId.
    /// </summary>
    class InsertAudioDlgActor : InsertVideoDlgActor
    {
    }
}
