using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[30702]
    /// 문자문자 Group UISet
    /// </summary>
    class CHaracterBulletGroupUpdater : HslUpdater
    {
    }
}
