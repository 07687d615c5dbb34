using Hnc.Controls.Widgets;
namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[40960]
    /// 개요 창.
    /// </summary>
    class OutlineTabChangeUpdater : HslUpdater
    {

    }
}
