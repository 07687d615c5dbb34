using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[41528]
    /// 지원하지 않음(hardspec 4904395)
    /// </summary>
    class ConvertKoreanDlgUpdater : HslUpdater
    {
    }
}
