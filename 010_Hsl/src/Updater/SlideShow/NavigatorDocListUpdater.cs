/*
 * Checks the navigator menu item whose numeric Id equals the show marker's current navigator
 * document index, and leaves every other item unchecked.
 */
using Hnc.Controls.Widgets;
using Hnc.Controls.Panels;
using Hnc.Controls;

using System.Windows;
using System.Windows.Controls;

using static Hnc.Controls.Data;

using Hnc.Office.Util;
using Hnc.Office.Controls;
using Hnc.Office.Controls.Widgets;

using System.Windows.Controls.Primitives;

// 图表
// 动作
using HncParameterSetModule;

using HslAppModule;

using System.Runtime.InteropServices.ComTypes;



namespace Hsl.Updater.SlideShow
{
    class NavigatorDocListUpdater : HslUpdater
    {
        protected override void OnUpdate(Widget widget,int flag)
        {
            var item = widget as MenuItemBase;
            if (item == null) return;
            // The item is cleared first, so it ends unchecked when the frame or marker is missing
            // or when the index differs.
            item.IsChecked = false;
            var frame = HslApp.Instance.Current;
            if (frame == null) return;
            var marker = frame.GetShowMarker();
            if (marker == null) return;
            var index = marker.GetCurrentNavigatorDocumentIndex();
            // item.Id must parse as an int, since int.Parse throws on anything else. For example,
            // Id "2" is checked only while the index is 2.
            if (index == int.Parse(item.Id))
            {
                item.IsChecked = true;
            }
        }
    }
}
