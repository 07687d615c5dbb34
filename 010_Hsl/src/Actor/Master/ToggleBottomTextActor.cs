using Hnc.Controls;
using HncParameterSetModule;
using HslAppModule;

using Hsl;
using HslAppModule;
using Hsl.Define;

namespace Hsl.Actor.Master {

    /// <summary>
    /// 页脚动作类
    /// </summary>
    internal class ToggleBottomTextActor : HslActor {

    }
}
