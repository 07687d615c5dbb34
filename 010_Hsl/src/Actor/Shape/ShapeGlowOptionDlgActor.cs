/*
 * Points the inherited workspace actor at tab 1 and the IDC_Glow zone, leaving the detail tab to
 * the base.
 */
namespace Hsl.Actor.Shape
{
    using HslAppModule;

    internal class ShapeGlowOptionDlgActor : ObjectPropertyWorkspaceBaseActor
    {
        public ShapeGlowOptionDlgActor()
        {
            this.TabIndex = 1;
            this.ZoneId = "IDC_Glow";
        }
    }
}
