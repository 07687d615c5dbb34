using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Views;

using Hnc.Controls.Widgets;
using HslAppModule;
using Hsl.Updater;
using Hsl.Define.HslDef;
using Hnc.Controls.AttrType;
using Hnc.Office.Dlg;
using Hncs.Media.Core;
using Hncs.Media.Property;
using Hncs.Media.Player;

using Hnc.Foundation.Common.Log;
using Hnc.Controls.Widgets.Contract.Data;


namespace Hsl.Updater.Media
{
    /// <summary>
    /// Checkable item with base behaviour only, no overrides.
    /// </summary>
    class MultimediaFullScreenPlayUpdater : HslCheckableUpdater
    {
    }
}
