/*
 * Points the inherited object-property workspace actor at tab 4 and the IDC_Effect zone, with the
 * detail tab unset.
 */
namespace Hsl.Actor.Picture
{
    using HslAppModule;

    internal class ArtEffectDlgActor : Shape.ObjectPropertyWorkspaceBaseActor
    {
        public ArtEffectDlgActor()
        {
            this.TabIndex = 4;
            this.ZoneId = "IDC_Effect";
            this.DetailTabId = string.Empty;
            this.DetailTabIndex = -1;
        }
    }
}
