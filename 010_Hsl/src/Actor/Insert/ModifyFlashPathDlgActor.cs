/*
 * Reuses InsertVideoDlgActor unchanged; its ActionId picks the file dialog type.
 */
using HncParameterSetModule;
using HncOfficeModule;
using HslAppModule;

namespace Hsl.Actor.Insert
{
    class ModifyFlashPathDlgActor : InsertVideoDlgActor
    {
     }
}
