using Hnc.Controls;
using Hnc.Office;
using HslAppModule;
using HncParameterSetModule;
using HncShapeModule;
using Hnc.Office.Dlg;
using HncDrawingModule;
using HncStyleModule;
using HncOfficeModule;
using HncCore;
using HncTextModule;
using HncParagraphFormatModule;
using HnDrawingIF;
using Hsl.Define;
using HslShapeModule;
using HnShellIF;
using HslAppModule.Animation;
using HslEffectModule;
using Hnc.Controls.Widgets;
using HnAnimModule;

namespace Hsl.Actor.Insert
{
    /// <summary>
    /// Has no members of its own. All behavior comes from HslActor.
    /// </summary>
    class OpenHyperlinkActor : HslActor
    {       
    }
}
