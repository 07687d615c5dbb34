using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[30701]
    /// 숫자문자 Group UISet
    /// </summary>
    class NumberBulletGroupUpdater : HslUpdater
    {
    }
}
