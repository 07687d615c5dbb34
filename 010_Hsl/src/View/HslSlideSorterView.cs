/*
 * Configures the shared thumbnail view as a slide sorter: the constructor sets full-page items, an
 * up-arrow insert bar, multi-selection and the thumbnail refresh page type, the overrides turn on
 * zoom and sorter behaviour, and PageUp/PageDown become page scrolls.
 */
using System.Windows.Input;
using Hsl.Controls.Widget;
using HslAppModule;

namespace Hsl.View
{
    /// <summary>
    /// 幻灯片浏览视图类
    /// </summary>
    class HslSlideSorterView : HslThumbnailView
    {
        /// <summary>
        /// 加载导航视图
        /// </summary>
        /// <param name="frame">加载该视图的目标框架</param>
        /// <param name="viewStyle">视图样式</param>
        public HslSlideSorterView(HslFrameProxy frame,int viewStyle,IHslThumbnailViewSite notifyView)
            : base(frame,viewStyle,notifyView)
        {
            // 初始化为1为全页
            this.View.ThumbnailItemStyle = HslThumbnailViewCtrl.ItemStyle.FullPage;
            // 插入线样式
            this.View.InsertBarType = HslThumbnailViewCtrl.InsertBarStyle.UpArrow;
            // 支持多选
            this.View.IsSupportSelection = true;

            // 刷新线程页面类型
            UpdateThumbnail.PageType = HslUpdateThumbnail.ThumbnailPageType.SlideSorter;
        }

        /* 虚函数：是否使用缩略图的缩放控制条 */
        protected override bool IsUseZoom()
        {
            return true;
        }

        /// <summary>
        /// Reports this view as a sorter to the base view.
        /// </summary>
        protected override bool IsSorter()
        {
            return true;
        }

        /// <summary>
        /// 预先处理键盘事件
        /// </summary>
        /// <param name="e">键盘事件数据</param>
        protected override bool PreExecuteKeyEvent(KeyEventArgs e)
        {
            // Only the two paging keys are consumed here.
            switch (e.Key)
            {
                // 向上翻页
                case Key.PageUp :
                    // The flag picks the direction: true scrolls one page up, false one page down.
                    View.ScrollPage(true);
                    break;

                // 向下翻页
                case Key.PageDown :
                    View.ScrollPage(false);
                    break;

                // Any other key returns false, reporting it as not handled here.
                default:
                    return false;
            }
            // Returning true reports the paging key as handled.
            return true;
        }
    }
}
