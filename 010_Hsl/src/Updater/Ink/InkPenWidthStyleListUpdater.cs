/*
 * Fills the pen-width spin combo found inside the widget from the current frame's ink brush
 * parameter set. The BrushWidth value is shown when that item is present; otherwise the combo is
 * marked don't-care. The method returns without changes when there is no frame, helper or set.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;

namespace Hsl.Updater.Ink
{
    /// <summary>
    /// 펜의 굵기 - 요소의 스타일
    /// </summary>
    class InkPenWidthStyleListUpdater : HslUpdater
    {
        protected override void OnUpdate(Hnc.Controls.Widgets.Widget widget, int flag)
        {
            HslFrame pHslFrame = HslApp.Instance.Current;
            if (pHslFrame == null)
                return;

            HslAppModule.HslUIHelper pHslUIHelper = pHslFrame.GetUIHelper();
            if (pHslUIHelper == null)
                return;

            HncParameterSetModule.HncParameterSet paraset = pHslUIHelper.GetParameterSet(HslAppModule.ParameterType.InkBrushSet, -1, -1);

            if (paraset == null)
                return;

            SpinCombo pSpinCombo = widget.Find("IDC_ShapeLinePenWidth", true) as SpinCombo;
            
            if (pSpinCombo != null)
            {
                if (paraset.ItemExist((int)Hnc.Office.HRM.Enum.EParameter.BrushWidth))
                {
                    // The width is shown as stored, with no scaling, unlike the percent conversion
                    // in SolidBrushUpdater.
                    pSpinCombo.Value = paraset.GetFloat((int)Hnc.Office.HRM.Enum.EParameter.BrushWidth);
                }
                else
                {
                    pSpinCombo.IsDontCare = true;
                }
            }

            // The set is disposed on every path after the null check, including when no spin combo
            // is found.
            paraset.Dispose();
        }
    }
}
