using Hnc.Controls.Widgets;
using HShow;
using Hnc.Office.HSCheckSpell;
using Hnc.Controls.Xml;
using Hnc.Controls.Views;
using Hnc.Controls.Xbap;

namespace Hsl.Updater.Tool
{
    /// <summary>
    /// Plain updater with no overrides; its state comes from HslUpdater alone.
    /// </summary>
    internal class SpellingDlgUpdater : HslUpdater
    {
        #region 생성자, 소멸자 입니다.
        /// <summary>
        /// 기본 생성자
        /// </summary>
        public SpellingDlgUpdater()
            : base()
        {
        }
        #endregion
    }
}
