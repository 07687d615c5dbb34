/*
 * Adds no members and reuses HyperlinkDlgActor's conversion unchanged.
 */
using HslAppModule;
using HncParameterSetModule;
using Hnc.Controls;
using HncOfficeModule;
using Hnc.Office;
using Hnc.Office.Dlg;
using Hsl.Define;

namespace Hsl.Actor.Insert
{
    class EditHyperlinkActor : HyperlinkDlgActor
    {
    }
}
