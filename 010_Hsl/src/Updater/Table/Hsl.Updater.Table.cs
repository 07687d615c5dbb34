/*
 * Updaters for table commands: checkable toggles, the table-style gallery, border style, color,
 * dash and pen-width lists, and fill colors. Overrides read the current frame and its UI helper
 * and fall back to -1, an empty list or an untouched widget when either is missing.
 * TableStyleListUpdater maps each gallery list Id to a group and an item count, and selects an
 * item only in the list whose group matches the helper's current style. The fill updaters reuse
 * the shape fill updaters, adding an action check for the fill color button.
 */
using System.Collections.Generic;
using Hsl.Define;
using Hnc.Controls.Widgets;
using Hnc.Controls;
using Hnc.Controls.Panels;
using Hnc.Office.Util;
using HslAppModule;
using System.Collections;

namespace Hsl.Updater.Table
{
    #region ModuleGroup_AddFrom

    /// <summary>
    /// Toggle and dialog updaters with no overrides; their state comes wholly from the base
    /// classes.
    /// </summary>
    internal class DrawTableUpdater : HslCheckableUpdater
    {
    }

    internal class EraseTableUpdater : HslCheckableUpdater
    {
    }

    internal class TableObjectPropertyDlgUpdater : HslUpdater
    {
    }

    #endregion

    #region ModuleGroup_TableGroup

    /// <summary>
    /// Table option toggles with no overrides; checked state comes from HslCheckableUpdater.
    /// </summary>
    internal class TableHeaderRowUpdater : HslCheckableUpdater
    {
    }

    internal class TableHeaderColUpdater : HslCheckableUpdater
    {
    }

    internal class TableLastRowUpdater : HslCheckableUpdater
    {
    }

    internal class TableLastColUpdater : HslCheckableUpdater
    {
    }

    internal class TableLineRowUpdater : HslCheckableUpdater
    {
    }

    internal class TableLineColUpdater : HslCheckableUpdater
    {
    }

    #region TableStyle

    internal class TableStyleListUpdater : HslListOwnerDrawUpdater
    {
        /// <summary>
        /// Maps a list Id to a pair of (group index, item count). The group ties a list to the
        /// helper's style pair and the count sizes the list; for example, IDC_Bright is group 1
        /// with 21 items.
        /// </summary>
        Dictionary<string, KeyValuePair<int, int>> map = new Dictionary<string, KeyValuePair<int, int>>();

        public TableStyleListUpdater()
        {
            map.Add("IDC_General", new KeyValuePair<int, int>(0, 14));
            map.Add("IDC_Bright", new KeyValuePair<int, int>(1, 21));
            map.Add("IDC_Normal", new KeyValuePair<int, int>(2, 28));
            map.Add("IDC_Dark", new KeyValuePair<int, int>(3, 14));
            ImageWidth = 56;
            ImageHeight = 41;
        }

        protected override int OnGetItemCount(string id)
        {
            // A null id gives -1, and an Id missing from the map gives 0 items.
            if (id == null)
                return -1;

            KeyValuePair<int, int> findIndex;
            if (!map.TryGetValue(id, out findIndex))
                return 0;
            return findIndex.Value;
        }

        protected override int OnGetGroupIndex(string id)
        {
            // Same lookup, returning the group; an Id missing from the map gives group 0.
            if (id == null)
                return -1;
            KeyValuePair<int, int> findIndex;
            if (!map.TryGetValue(id, out findIndex))
                return 0;
            return findIndex.Key;
        }

        protected override int OnGetSelectedIndex(string id)
        {
            if (id == null)
                return -1;
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return -1;

            HslAppModule.HslUIHelper helper = frame.GetUIHelper();
            if (helper == null)
                return -1;
            // Only the list in the helper's current group selects an item. For example, a helper
            // pair of (2, 5) selects item 5 in IDC_Normal and -1 in the General, Bright and Dark
            // lists.
            int index = OnGetGroupIndex(id);
            KeyValuePair<int, int> styleIndex = helper.GetTableStyleIndex();
            if (index == styleIndex.Key)
                return styleIndex.Value;
            return -1;
        }
        protected override bool IsCheckVisibleWidget()
        {
            return false;
        }
    }

    internal class ApplyTableStyleUpdater : HslUpdater { }

    internal class KeepTableStyleUpdater : HslUpdater { }

    internal class TableGuidelineUpdater : HslCheckableUpdater { }

    #endregion
    #region TableBorder_and_Fill

    #region TableBorder

    internal class TableBorderStyleButtonUpdater : HslUpdater
    {
        protected override bool OnIsEnabled()
        {
            // Base check first, then action 33203 on the current frame.
            if (!base.OnIsEnabled()) return false;

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;
            return frame.IsEnabledAction(33203, true);
        }
    }

    internal class TableBorderUpdater : HslUpdater
    {
        protected override void OnUpdate(Widget widget, int flag)
        {
            if (!(widget is Button))
                return;

            // The border style id is read from the application property and cast to int before the
            // frame check. The helper then turns it into an index into the border image data
            // source.
            int styleId = (int)HslApp.Instance.AppProperty.GetProperty(HslDef.HslFrameProperty.HSL_PROPERTY_TABLE_BORDER_STYLE);
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return;

            HslAppModule.HslUIHelper helper = frame.GetUIHelper();
            if (helper == null) return;
            int index = helper.ToBorderIndex(styleId);

            DataSource tmpDS = null;

            // Buttons inside a gallery take images from IDD_TableBorder16, and all others from
            // IDD_TableBorder. A missing source or a missing entry at the index leaves the current
            // image.
            if ((widget as Button).ContainerType == Hnc.Controls.ContainerType.Gallery)
            {
                tmpDS = HslApp.DataSourceManager.GetAt("IDD_TableBorder16");
            }
            else
            {
                tmpDS = HslApp.DataSourceManager.GetAt("IDD_TableBorder");
            }
            if (tmpDS == null) return;

            if (tmpDS.GetAt(index) == null) return;
            (widget as Button).Image = tmpDS.GetAt(index).Image;
        }
    }

    internal class TableBorderListUpdater : HslMultiSelectEditableUpdater
    {
        protected override IList<int> OnGetSelectedIndexes(string id)
        {
            HslFrame frame = HslApp.Instance.Current;
            // With no frame or helper an empty list is returned, meaning nothing selected;
            // otherwise the helper supplies the selected border indexes.
            if (frame == null)
                return new List<int>();

            HslAppModule.HslUIHelper helper = frame.GetUIHelper();
            if (helper == null)
                return new List<int>();
            return helper.GetTableBorderStyleIndexes();
        }

        protected override void OnEnabledItem(IMultiSelectEditable selectEditable)
        {
            if (selectEditable==null )
                return;
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return;
            HslAppModule.HslUIHelper helper = frame.GetUIHelper();
            if (helper == null)
                return;
            // The disabled indexes are replaced with the helper's list on each update. A missing
            // frame or helper leaves the previous disabled set in place.
            selectEditable.DisableIndexes = helper.GetTableBorderStyleDisableIndexes();
        }
    }
    #endregion

    #region TableOutlineColor

    internal class TableBorderColorUpdater : HslColorButtonUpdater
    {
        /// <summary>
        /// The button color follows the table outline color frame property.
        /// </summary>
        public TableBorderColorUpdater()
            : base(HslDef.HslFrameProperty.HSL_PROPERTY_TABLE_OUTLINE_COLOR)
        {
        }
    }

    internal class TableBorderColorListUpdater : HslColorPickerUpdater
    {
        public TableBorderColorListUpdater()
            : base(HslAppModule.ParameterType.ORIGIN_COLOR)
        {
        }
    }

    #endregion

    #region TableDashStyle/TableEnPenWidth

    internal class TableDashStyleListUpdater : HslSelectEditableUpdater
    {
        /// <summary>
        /// -1 (no selection) when the frame or helper is missing; otherwise the helper's dash style
        /// index is used directly.
        /// </summary>
        protected override int OnGetSelectedIndex(string id)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return -1;

            HslAppModule.HslUIHelper helper = frame.GetUIHelper();
            if (helper == null)
                return -1;
            return helper.GetTableDashStyleIndex();
        }
    }

    internal class TablePenWidthStyleListUpdater : HslSelectEditableUpdater
    {
        /// <summary>
        /// Same fallback as the dash list; the helper's pen width index is used directly.
        /// </summary>
        protected override int OnGetSelectedIndex(string id)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return -1;

            HslAppModule.HslUIHelper helper = frame.GetUIHelper();
            if (helper == null)
                return -1;
            return helper.GetTablePenWidthStyleIndex();
        }
    }

    #endregion

    #region BorderOption

    /// <summary>
    /// 表格框线的更多选项对话框
    /// </summary>
    internal class TableBorderOptionDlgUpdater : HslUpdater
    {

    }

    #endregion

    #region FillColor

    internal class TableFillColorUpdater : Hsl.Updater.Shape.FillColorUpdater
    {
        protected override bool OnIsEnabled()
        {
            // Adds an action 33125 check on top of the shape fill color updater's own enablement,
            // which must pass first.
            if (!base.OnIsEnabled()) return false;

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;
            return frame.IsEnabledAction(33125, true);
        }
    }

    internal class TableFillEmptyUpdater : Hsl.Updater.Shape.FillEmptyUpdater
    {
    }

    internal class TableFillColorListUpdater : Hsl.Updater.Shape.FillColorListUpdater
    {
    }

    #endregion

    #region TableFillBackground
    /// <summary>
    /// Background fill reuses the shape fill color updater with no extra action check. Its empty
    /// toggle is a plain checkable updater, and its picker uses COLOR_SCHEME parameters.
    /// </summary>
    internal class TableFillBackgroundColorUpdater : Hsl.Updater.Shape.FillColorUpdater
    {
    }

    internal class TableFillBackgroundEmptyUpdater : HslCheckableUpdater
    {
    }

    internal class TableFillBackgroundColorListUpdater : HslColorPickerUpdater
    {
        public TableFillBackgroundColorListUpdater()
            : base(HslAppModule.ParameterType.COLOR_SCHEME)
        {
        }
    }

    #endregion

    #endregion

    #endregion
}
