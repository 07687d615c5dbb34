/*
 * Sets the list actor's parameter type to picture brightness and maps the gallery ids IDC_Light
 * and IDC_Dark to groups 0 and 1.
 */
namespace Hsl.Actor.Picture
{
    using Hnc.Controls.Widgets;
    using HslAppModule;

    internal class PictureBrightnessListActor : HslSelectEditableActor
    {
        public PictureBrightnessListActor()
        {
            this.ParameterType = ParameterType.PictureBrightness;
        }

        protected override int OnGetGroupIndex(string id)
        {
            switch (id)
            {
                case "IDC_Light":
                    return 0;
                case "IDC_Dark":
                    return 1;
                // Any other id yields -1.
                default:
                    return -1;
            }
        }
    }
}
