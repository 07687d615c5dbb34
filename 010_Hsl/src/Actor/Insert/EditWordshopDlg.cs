/*
 * Declares EditWordshopDlg, an HslDlgActor subclass with no members, so all of its behavior comes
 * from its base.
 */
namespace Hsl.Actor.Insert
{
    using HncOfficeModule;
    using HncParameterSetModule;
    using Hnc.Controls.Widgets;
    using Hnc.Controls;
    using Hnc.Controls.Panels;

    class EditWordshopDlg : HslDlgActor
    {
 
    }
}
