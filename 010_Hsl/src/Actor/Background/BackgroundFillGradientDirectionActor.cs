/*
 * Turns a chosen gradient-list item into a container-background parameter set. The gradient set
 * found through the frame's UI helper goes under key 40962 of a 32804 set. That set goes under key
 * 28672 of a set built with this actor's SetId.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using HncParameterSetModule;
using HslAppModule;
using Hnc.Office.Util;
using Hsl.Define;
using Hsl.Actor.Shape;

namespace Hsl.Actor.Background
{
    /// <summary>
    /// Group indices come from FillGradationListActor, so only the widgets with ids IDC_Bright and
    /// IDC_Dark reach OnGetParameterSet.
    /// </summary>
    class BackgroundFillGradientDirectionActor : FillGradationListActor
    {
        public BackgroundFillGradientDirectionActor()
        {
            // Replaces the GRADIENTS value that the FillGradationListActor constructor sets first,
            // so lookups read the container-background gradient list.
            this.ParameterType = ParameterType.CONTAINER_BACKGROUND_GRADIENTS;
        }

        /// <summary>
        /// A missing frame, UI helper or looked-up set yields null before any wrapper set is
        /// created.
        /// </summary>
        protected override HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return null;
            }

            HslUIHelper helper = frame.GetUIHelper();
            if (helper == null)
            {
                return null;
            }

            HncParameterSet paramSet = helper.GetParameterSet(ParameterType, groupIndex, itemIndex);
            if (paramSet == null)
            {
                return null;
            }

            HncParameterSet paramSetContainerBg = new HncParameterSet(SetId);
            HncParameterSet paramSetBgType = new HncParameterSet(32804);
            paramSetBgType.SetItemSet(40962, paramSet);
            paramSetContainerBg.SetItemSet(28672, paramSetBgType);
            return paramSetContainerBg;
        }
    }
}
