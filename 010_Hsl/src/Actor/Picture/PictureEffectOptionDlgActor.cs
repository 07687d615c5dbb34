/*
 * Points the inherited workspace actor at tab 4 and the IDC_Correction zone, leaving the detail
 * tab unset with an empty id and index -1.
 */
namespace Hsl.Actor.Picture
{
    using HslAppModule;

    internal class PictureEffectOptionDlgActor : Shape.ObjectPropertyWorkspaceBaseActor
    {
        public PictureEffectOptionDlgActor()
        {
            this.TabIndex = 4;
            this.ZoneId = "IDC_Correction";
            this.DetailTabId = string.Empty;
            this.DetailTabIndex = -1;
        }
    }
}
