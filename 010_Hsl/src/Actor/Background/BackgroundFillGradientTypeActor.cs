/*
 * Applies a default gradient of the clicked type to the container background instead of a shape.
 * The base OnRun maps the widget id to a gradient type, fetches that type's default set and calls
 * this OnExecute. OnExecute wraps the set in the 32804-under-28672 container structure and runs
 * the frame's set action.
 */
using Hsl.Define;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using HncParameterSetModule;
using HslAppModule;
using Hnc.Office.Util;
using Hsl.Actor.Shape;

namespace Hsl.Actor.Background
{
    class BackgroundFillGradientTypeActor : GradientTypeActor
    {
        public BackgroundFillGradientTypeActor()
        {
            // The OnExecute override below never reads isPen, so this value only affects
            // base-class code.
            isPen = false;
            /// 先写死，设置开始时没有画笔选项
            parameterType = ParameterType.CONTAINER_BACKGROUND_GRADIENTS;
            
        }

        protected override bool OnExecute(HncParameterSet brushSet, bool isPen, string widgetID)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            HncParameterSet paramSetContainerBg = new HncParameterSet(SetId);

            HncParameterSet paramSetBgType = new HncParameterSet(32804);
            paramSetBgType.SetItemSet(40962, brushSet);

            // Only the id IDC_Gradient_Title adds the value 6 at key 40969. Every other id leaves
            // that key unset.
            if(IsShadeToTitle(widgetID))
            {
                paramSetBgType.SetUInt(40969, 6, 1);
            }
            paramSetContainerBg.SetItemSet(28672, paramSetBgType);

            // Both wrappers are disposed whether or not the action succeeded. brushSet itself is
            // disposed by the base OnRun after this method returns.
            bool bRet = frame.ExecuteSetAction(ActionId, paramSetContainerBg);
            if (paramSetBgType != null)
            {
                paramSetBgType.Dispose();
                paramSetBgType = null;
            }

            if (paramSetContainerBg != null)
            {
                paramSetContainerBg.Dispose();
                paramSetContainerBg = null;
            }


            return bRet;
        }
        protected override GradationType OnGetGradationType(string id)
        {
            // IDC_Gradient_Title has no entry in widgetMap. Without this remap it would resolve to
            // None, and OnRun would stop before fetching a set.
            if(IsShadeToTitle(id))
            {
                id = "IDC_Gradient_Path";
            }
            return base.OnGetGradationType(id);
        }

        private bool IsShadeToTitle(string id)
        {
            if(string.IsNullOrEmpty(id))
            {
                return false;
            }
            if (id == "IDC_Gradient_Title")
            {
                return true;
            }
            return false;
        }
    }
}
