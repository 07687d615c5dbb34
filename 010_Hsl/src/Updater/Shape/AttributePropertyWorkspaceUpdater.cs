/*
 * Declares one updater with no members of its own and four preset-list updaters. The
 * selected-index lookups of those four return -1 for every id, so none of their drop-down entries
 * is ever reported as the current choice.
 */
using Hnc.Controls.Widgets;
using Hnc.Controls.Panels;
using Hnc.Controls;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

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




namespace Hsl.Updater.Shape
{
    /// <summary>
    /// Adds nothing to HslUpdater, so all of its behavior is inherited.
    /// </summary>
    class AttributePropertyWorkspaceUpdater : HslUpdater
    {
        public AttributePropertyWorkspaceUpdater()
        {

        }
    }

    //HShow中PPT大纲形状--形状样式--形状更改下拉菜单可选项
    class GradientPresetListUpdater : HslSelectEditableUpdater
    {
        /// <summary>
        /// Ignores id and returns -1, the same value the other lookups in these updaters return
        /// when they find no selection.
        /// </summary>
        protected override int OnGetSelectedIndex(string id)
        {
            return -1;
        }
    }
    //HShow中PPT大纲形状--形状轮廓--形状轮廓更改下拉菜单可选项
    class OutlineGradientPresetListUpdater : HslSelectEditableUpdater
    {
        protected override int OnGetSelectedIndex(string id)
        {
            return -1;
        }
    }   
    //HShow中PPT大纲形-主页状效果--文字填充--文字填充下拉菜单选项
    class TextGradientPresetListUpdater : HslSelectEditableUpdater
    {
        protected override int OnGetSelectedIndex(string id)
        {
            return -1;
        }
    }
    //HShow中PPT大纲形-主页状效果--文字轮廓--文字轮廓下拉菜单选项
    class TextOutlineGradientPresetListUpdater : HslSelectEditableUpdater
    {
        protected override int OnGetSelectedIndex(string id)
        {
            return -1;
        }
    }
}
