/*
 * Enables an art-effect button only when the base updater allows it and the current frame permits
 * the action for NORMALPICTURETYPE.
 */
using System.Windows;
using System.Windows.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Panels;
using Hnc.Controls;
using Hnc.Office.Util;
using System.Windows.Shapes;
using static Hnc.Controls.Data;
using Hnc.Office.Controls;
using Hnc.Office.Controls.Widgets;
using System.Windows.Controls.Primitives;

// 图表
// 动作
using HncParameterSetModule;
using HslAppModule;
using System.Runtime.InteropServices.ComTypes;

namespace Hsl.Updater.Shape
{
    class PictureArtEffectButtonUpdater : HslUpdater
    {
        protected override bool OnIsEnabled()
        {

            // The base check runs first. A false there, or a missing frame, disables the button
            // without asking the frame.
            if (!base.OnIsEnabled())
                return false;
            var frame = HslApp.Instance.Current;
            if (frame == null) return false;
            return frame.IsEnabledAction((int)ElementPictureType.NORMALPICTURETYPE, true);
        }

    }
}
