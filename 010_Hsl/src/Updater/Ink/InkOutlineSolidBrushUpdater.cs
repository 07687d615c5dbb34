/*
 * Adapts the shape solid-brush updater to ink. The parameter set comes from the current frame's
 * ink brush cache instead of a shape. Only a set that contains a BrushType item is returned, so
 * the base OnUpdate stops early in every other case. Recording a recent brush is handed to the UI
 * helper, which adds it to the recent ink palette.
 */
using System;
using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Office.Util;
using HncParameterSetModule;
using Hsl.Updater.Shape;

namespace Hsl.Updater.Ink
{
    /// <summary>
    /// 펜 Updater 좌측 사이드바 형태(일러스트레이터)
    /// </summary>
    class InkOutlineSolidBrushUpdater : Shape.SolidBrushUpdater
    {
        protected override HncParameterSet GetParameterSet()
        {
            HslFrame pFrame = HslApp.Instance.Current;
            if (pFrame == null)
                return null;

            HncParameterSet parameterSet = pFrame.PropertyCache.GetInkBrushSet(true);

            if (parameterSet == null)
                return null;

            // Callers therefore get either null or a set that has BrushType; the base OnUpdate
            // tests this again before reading it.
            if (!parameterSet.ItemExist((int)Hnc.Office.HRM.Enum.EParameter.BrushType))
                return null;

            return parameterSet;
        }

        protected override void SetRecentBrush(HncParameterSet brushSet)
        {
            // With no frame or helper, nothing is recorded and no error is raised.
            HslFrame pFrame = HslApp.Instance.Current;
            if (pFrame == null)
                return;

            HslAppModule.HslUIHelper pUIHelper = pFrame.GetUIHelper();
            if (pUIHelper == null)
                return;

            // 최근 사용한 잉크 Palette에 추가
            pUIHelper.SetRecentBrush(true);
        }
    }
}
