/*
 * Applies a background fill with the apply-all type by running action 34073. The shape property
 * set from the UI helper gets the apply-all type and, under item 40968, 1 or 0 for whether action
 * 34074 is checked. It is then nested under item 28672 of a new background fill set. A missing
 * frame, helper or property set returns false; otherwise the set is disposed after the action and
 * its result is returned.
 */
using HncParameterSetModule;
using HslAppModule;
using Hnc.Controls;

namespace Hsl.Actor.Background
{
    class ApplyAllBackgroundFillActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }
            HslUIHelper uiHelper = frame.GetUIHelper();
            if (uiHelper == null)
            {
                return false;
            }
            HncParameterSet setValue = new HncParameterSet(Hsl.Define.HslBackgroundDef.ATTR_PARAM_BACKGROUND_FILL);
            if (setValue == null)
            {
                return false;
            }

            HncParameterSet picSet = uiHelper.GetParameterSet(ParameterType.ParameterTypeShapeProp, -1, -1);
            if (picSet == null)
            {
                return false;
            }
            picSet.SetUInt(Hslcom.Define.HslOfficeComDef.HOC_PARAM_SHAPE_APPLY_FYPE, 6, Hslcom.Define.HslOfficeComDef.HOC_PARAM_SHAPE_APPLY_ALL);

            bool bIsPicActive = uiHelper.IsCheckedAction(34074);
            picSet.SetUInt(40968, 6, bIsPicActive == true ? 1 : 0);

            setValue.SetItemSet(28672, picSet);

            bool result = frame.ExecuteSetAction(34073, setValue);
            setValue.Dispose();
            return result;
        }
    }
}
