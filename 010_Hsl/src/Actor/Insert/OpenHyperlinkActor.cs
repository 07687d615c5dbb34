/*
 * Declares an actor with no members of its own; all behavior comes from HslActor.
 */
using Hnc.Controls;
using Hnc.Office;
using HslAppModule;
using HncParameterSetModule;
using Hnc.Office.Dlg;
using HncOfficeModule;
using Hsl.Define;
using Hnc.Controls.Widgets;

namespace Hsl.Actor.Insert
{
    class OpenHyperlinkActor : HslActor
    {       
    }
}
