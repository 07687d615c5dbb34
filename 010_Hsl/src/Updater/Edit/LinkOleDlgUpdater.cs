using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[41029]
    /// 다른 슬라이드 쇼 정보/하이퍼링크/도형동작 연결 대화 상자 호출
    /// </summary>
    class LinkOleDlgUpdater : HslUpdater
    {
    }
}
