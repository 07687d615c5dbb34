/*
 * Shows a check mark on the auto-transition toggle whenever the UI helper reports that auto
 * transition is on.
 */
using Hnc.Controls.Widgets;
using Hnc.Controls.Panels;
using Hnc.Controls;

using System.Windows;
using System.Windows.Controls;

using static Hnc.Controls.Data;

using Hnc.Office.Util;
using Hnc.Office.Controls;
using Hnc.Office.Controls.Widgets;

using System.Windows.Controls.Primitives;

// 图表
// 动作
using HncParameterSetModule;

using HslAppModule;

using System.Runtime.InteropServices.ComTypes;



namespace Hsl.Updater.SlideShow
{
    class AutoTransitionUpdater : HslCheckableUpdater
    {
        /// <summary>
        /// Reports unchecked when there is no frame or helper. Otherwise the helper's
        /// IsShowAutoTransition answer is returned as it stands.
        /// </summary>
        protected override bool OnIsChecked()
        {
            var frame = HslApp.Instance.Current;
            if (frame == null) return false;
            var helper = frame.GetUIHelper();
            if (helper == null) return false;
            return helper.IsShowAutoTransition();
        }
    }
}
