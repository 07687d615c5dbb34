using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[40022]
    /// 다음 단계 표시
    /// </summary>
    class OutlineExpendUpdater : HslUpdater
    {

    }
}
