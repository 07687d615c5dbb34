/*
 * Points the inherited workspace actor at tab 1 and the IDC_SoftEdge zone; the detail tab settings
 * are left to the base.
 */
namespace Hsl.Actor.Shape
{
    using HslAppModule;

    internal class ShapeSoftEdgeOptionDlgActor : ObjectPropertyWorkspaceBaseActor
    {
        public ShapeSoftEdgeOptionDlgActor()
        {
            this.TabIndex = 1;
            this.ZoneId = "IDC_SoftEdge";
        }
    }
}
