using System.Windows.Controls;

using Hnc.Foundation.Common.Log;
using Hnc.Foundation.Common.Util;
using Hnc.Foundation.Document.Info;
using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Native;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Controls.Widgets.Data;
using Hnc.Controls.Gallery;
using Hnc.Office.Ds;
using Hnc.Office.Dlg;
using Hsl.Define.HslDef;
using Hsl.Updater;
using HslAppModule;
using HncParameterSetModule;

namespace Hsl.Updater.Format
{
    /// <summary>
    /// Uses HslUpdater behaviour unchanged.
    /// </summary>
    class FontParaDlgUpdater: HslUpdater
    {
    }
}
