using HncParameterSetModule;
using HncOfficeModule;
using HncShapeModule;
using HslAppModule;
using HncDrawingModule;

namespace Hsl.Actor.Insert
{
    /// <summary>
    /// All behavior comes from InsertVideoDlgActor. ModifyAudioPath opens the audio filter.
    /// </summary>
    class ModifyAudioPathDlgActor : InsertVideoDlgActor
    {
    }
}
