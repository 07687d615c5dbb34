using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[30623]
    /// 한글/영문 자동 조절
    /// </summary>
    class SwitchHanyongUpdater : HslUpdater
    {
    }
}
