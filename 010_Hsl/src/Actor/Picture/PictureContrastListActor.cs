/*
 * Sets the list actor's parameter type to picture contrast and maps the ids IDC_High and IDC_Low
 * to groups 0 and 1.
 */
namespace Hsl.Actor.Picture
{
    using Hnc.Controls.Widgets;
    using HslAppModule;

    internal class PictureContrastListActor : HslSelectEditableActor
    {
        public PictureContrastListActor()
        {
            this.ParameterType = ParameterType.PictureContrast;
        }

        protected override int OnGetGroupIndex(string id)
        {
            switch (id)
            {
                case "IDC_High":
                    return 0;
                case "IDC_Low":
                    return 1;
                // Any other id yields -1.
                default:
                    return -1;
            }
        }
    }
}
