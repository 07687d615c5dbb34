using Hsl.UpdaterModule;
using Hsl.Updater;
using TalretecParameterSetModule;
using Talretec.Controls;
using Talretec.Foundation.Interface;
using Talretec.Controls.Widgets;
using HslAppModule;

namespace Hsl.Updater.Animation
{
	class CopyAnimationUpdater : HslCheckableUpdater
    {
    }
}
