/*
 * Updater for this dialog command that adds only a parameterless constructor, so all behaviour
 * comes from HslUpdater.
 */
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;

namespace Hsl.Updater.Tool
{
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
