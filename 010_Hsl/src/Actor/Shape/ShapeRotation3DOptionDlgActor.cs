/*
 * Points the inherited workspace actor at tab 1 and the IDC_Rotation3D zone; the detail tab
 * settings are left to the base.
 */
namespace Hsl.Actor.Shape
{
    using HslAppModule;

    internal class ShapeRotation3DOptionDlgActor : ObjectPropertyWorkspaceBaseActor
    {
        public ShapeRotation3DOptionDlgActor()
        {
            this.TabIndex = 1;
            this.ZoneId = "IDC_Rotation3D";
        }
    }
}
