/*
 * Points the inherited workspace actor at tab 1 and the IDC_Bevel zone; the detail tab settings
 * are left to the base.
 */
namespace Hsl.Actor.Shape
{
    using HslAppModule;

    internal class ShapeBevelOptionDlgActor : ObjectPropertyWorkspaceBaseActor
    {
        public ShapeBevelOptionDlgActor()
        {
            this.TabIndex = 1;
            this.ZoneId = "IDC_Bevel";
        }
    }
}
