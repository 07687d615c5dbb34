/*
 * Maps gradient-variation widgets to groups of the GRADIENTS list: IDC_Bright gives group 0 and
 * IDC_Dark group 1. Any other id, or null, returns -1, so the base Execute stops without running
 * an action.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using HncParameterSetModule;
using HslAppModule;

namespace Hsl.Actor.Shape
{
    class FillGradationListActor : HslSelectEditableActor
    {
        public FillGradationListActor()
        {
            this.ParameterType = ParameterType.GRADIENTS;
        }

        protected override int OnGetGroupIndex(string id)
        {
            if (id == null)
            {
                return -1;
            }

            switch (id)
            {
                case "IDC_Bright":
                    // 渐变-变化-变亮
                    return 0;
                case "IDC_Dark":
                    // 渐变-变化-变暗
                    return 1;
                default:
                    break;
            }
            return -1;
        }
    }
}
