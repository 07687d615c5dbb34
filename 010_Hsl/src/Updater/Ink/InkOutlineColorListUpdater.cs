using System.Windows;
using System.Windows.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Widgets;
using HslAppModule;
using Hsl.Updater.Shape;

namespace Hsl.Updater.Ink
{
    /// <summary>
    /// 펜 Updater 좌측 사이드바 형태(일러스트레이터) 펜 색 선택
    /// </summary>
    class InkOutlineColorListUpdater : HslColorPickerUpdater
    {
        /// <summary>
        /// Binds the colour picker to the ink line parameter set.
        /// </summary>
        public InkOutlineColorListUpdater()
            : base(ParameterType.InkLineSet)
        {
        }
    }
}
