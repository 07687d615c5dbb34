using HslAppModule;
using HslAppModule.Animation;
using HncParameterSetModule;
using HnAnimModule;
using Hnc.Controls;
using HncOfficeModule;
using HncDrawingModule;
using HncShapeModule;
using Hnc.Office;
using Hnc.Office.Dlg;
using HncDrawingPackageIF;
using HnDrawingIF;
using Hsl.Define;
using HslEffectModule;

namespace Hsl.Actor.Insert
{
    /// <summary>
    /// Uses the same dialog and converter as HyperlinkDlgActor, so an existing link is edited
    /// through ToDlgSet.
    /// </summary>
    class EditHyperlinkActor : HyperlinkDlgActor
    {
    }
}
