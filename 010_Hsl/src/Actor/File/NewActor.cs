/*
 * Adds nothing to HslActor, so it runs with inherited behaviour only.
 */
using Hsl.Actor.Edit;

using HncOfficeModule;
using HncParameterSetModule;
using Hnc.Controls;
using Hnc.Office.Dlg;

namespace Hsl.Actor.File
{
    class NewActor : HslActor
    {
    }
}
