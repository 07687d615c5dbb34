using System.Windows;
using System.Windows.Controls;

using Hnc.Foundation.Common.Log;
using Hnc.Foundation.Common.Extend.Net;
using Hnc.Foundation.Common.Util;
using Hnc.Controls.Context;
using Hnc.Controls.Native;
using Hnc.Controls.Widgets;
using Hnc.Controls.Widgets.Data;
using Hnc.Controls.Widgets.Contract.Data;

using Hsl.Define.HslDef;
using Hsl.Extend.Hcm;
using Hsl.Updater;
using HslAppModule; 

namespace Hsl.Updater.Format
{
    /// <summary>
    /// Uses HslUpdater behaviour unchanged, with no overrides of its own.
    /// </summary>
    class CreateThemeFontDlgUpdater : HslUpdater
    {
    }
}
