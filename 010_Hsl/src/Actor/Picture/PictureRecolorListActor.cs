/*
 * Routes recolor gallery picks. The IDC_Default group (0) runs one of three fixed actions with no
 * parameter set. The IDC_Duotone group (1) uses the base parameter set with action 45555.
 */
namespace Hsl.Actor.Picture
{
    using Hnc.Controls.Widgets;
    using HncParameterSetModule;
    using HslAppModule;

    internal class PictureRecolorListActor : HslSelectEditableActor
    {
        public PictureRecolorListActor()
        {
            this.ParameterType = ParameterType.PictureRecolor;
        }

        protected override HncParameterSetModule.HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            if (groupIndex == 0)
            {
                // Group 0 actions take no parameters, so no set is built.
                return null;
            }

            return base.OnGetParameterSet(groupIndex, itemIndex);
        }

        protected override int OnGetActionId(int groupIndex, int itemIndex)
        {
            if (groupIndex == 0)
            {
                // Item 0 maps to 45552, item 1 to 45554 and item 2 to 45553; any other item gives
                // -1.
                switch (itemIndex)
                {
                    case 0:
                        return 45552;
                    case 1:
                        return 45554;
                    case 2:
                        return 45553;
                    default:
                        return -1;
                }
            }
            else
            {
                // Every item in the other groups shares one action id.
                return 45555;
            }
        }

        protected override int OnGetGroupIndex(string id)
        {
            switch (id)
            {
                case "IDC_Default":
                    return 0;
                case "IDC_Duotone":
                    return 1;
                default:
                    return -1;
            }
        }
    }
}
