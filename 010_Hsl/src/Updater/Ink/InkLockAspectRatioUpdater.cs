/*
 * Sets a check widget's state from a value read from the current frame's ink parameter set. When
 * there is no current frame or UI helper, the widget is left untouched.
 */
using System.Windows;

using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Widgets;

using HslAppModule;
using HncParameterSetModule;

using Hnc.Office.Util;

namespace Hsl.Updater.Ink
{
    class InkLockAspectRatioUpdater : HslCheckableUpdater
    {
        protected override void OnUpdate(Widget widget, int flag)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }


            HslUIHelper hslUIHelper = frame.GetUIHelper();
            if (hslUIHelper == null)
            {
                return;
            }


            // Starts as null, so the widget receives null when no parameter set is returned.
            bool? isAspectRatio = null;
            // The using block disposes the parameter set once the value is read. A null result is
            // allowed, because using skips disposal for null.
            using (HncParameterSet parameterSet = hslUIHelper.GetInkNvprSet())
            {
                if (parameterSet != null)
                {
                    isAspectRatio = NvPrUtil.GetCheck(parameterSet, 40963);
                }
            }

            (widget as ICheckable).IsChecked = isAspectRatio;
        }
    }
}
