using Hsl.Actor.Edit;
using Hsl.Actor.Etc;

using TalretecOfficeModule;
using TalretecParameterSetModule;
using Talretec.Controls;
using Talretec.Office.Dlg;

namespace Hsl.Actor.File
{
    /// <summary>
    /// Declares no members; all behaviour comes from HslActor.
    /// </summary>
    class NewActor : HslActor
    {
    }
}
