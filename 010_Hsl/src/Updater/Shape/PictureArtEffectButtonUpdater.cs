using System.Windows;
using System.Windows.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Panels;
using Hnc.Controls;
using HncEvent;
using HslCommunication;
using Hnc.Office.Util;
using System.Windows.Shapes;
using Hnc.Controls.Containers;
using Hnc.Controls.Drawing.Shapes;
using Hnc.Controls.Drawing;
using Hnc.Controls.Shapes;
using Hnc.Controls.Data;
using Hnc.Controls.Advanced;
using Hnc.Controls.Media;
using Hnc.Controls.Utils;
using Hnc.Office.Controls;
using Hnc.Office.Controls.Widgets;
using Hnc.Office.Util.Media;
using System.Windows.Controls.Primitives;

using Hnc.Office.Data;
using HncDocModule;
// 图表
using HncGraphDataModule;
using HncGraphViewModule;
// 动作
using HncActionModule;
using HncElementAttributeModule;
using HncElementModule;
using HncParameterSetModule;
using HncParaSetTypeActionModule;
using HncParameterConvert;
using HncDataAccessModule;
using HslAppModule;
using Hnc.Controls.Themes;
using System.Runtime.InteropServices.ComTypes;
using Hnc.Controls.Themes.Office;
using Hnc.Controls.Win32;
using HncHost.Contract;
using Hnc.Controls.Media.Imaging;
using Hnc.Controls.Themes.Primary;

namespace Hsl.Updater.Shape
{
    /// <summary>
    /// Enables the art effect button only when the base checks pass and the frame allows the
    /// normal-picture action.
    /// </summary>
    class PictureArtEffectButtonUpdater : HslUpdater
    {
        protected override bool OnIsEnabled()
        {

            // Base conditions come first so an already disabled state needs no frame query.
            if (!base.OnIsEnabled())
                return false;
            var frame = HslApp.Instance.Current;
            if (frame == null) return false;
            return frame.IsEnabledAction((int)ElementPictureType.NORMALPICTURETYPE, true);
        }

    }
}
