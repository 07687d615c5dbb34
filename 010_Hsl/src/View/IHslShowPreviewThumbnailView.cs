/*
 * Declares the show preview thumbnail view, which runs numbered actions with a parameter set.
 */
using Hnc.Controls;
using HncParameterSetModule;

namespace Hsl.View
{
    //播放相关的接口：

    //播放器相关的界面接口函数
    public interface IHslShowPreviewThumbnailView
    {
        bool ExecuteAction(int actionID, HncParameterSet set);
    }
}
