using Hsl.UpdaterModule;
using Hsl.Updater;
using TalretecParameterSetModule;
using Talretec.Controls.Widgets;
using HslAppModule;
using Talretec.Foundation.Interface;
using Talretec.Controls;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// Adds no behaviour of its own; checked and enabled state come from HslCheckableUpdater.
    /// </summary>
    class CopyPropertyMultiUpdater : HslCheckableUpdater
    {
    }
}
