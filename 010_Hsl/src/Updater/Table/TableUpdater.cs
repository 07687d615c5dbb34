/*
 * Updater classes for table commands in the Hsl frame, each deciding a widget's enabled, selected,
 * visible or content state. Most classes add nothing and take all behavior from HslUpdater or
 * HslNumberEditableUpdater. The rest look up the current HslFrame from HslApp.Instance.Current and
 * ask it, or its UI helper, for the state. Enablement overrides first require the base check to
 * pass, then ask the frame whether a numbered action is enabled. The autofill list and the border
 * buttons rebuild their widget's items or flags on every OnUpdate call from values the UI helper
 * returns.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.AttrType;

using Hsl;

using Hnc.Office.Util;

namespace Hsl.Updater.Table
{
    class TableEffectButtonUpdater : Hsl.Updater.HslUpdater
    {
         /// <summary>
         /// Enabled only when the base check passes, the current frame is an HslFrame and that
         /// frame reports action 33151 enabled; any other frame type disables the button.
         /// </summary>
         protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled())
                return false;

            HslFrame frame = HslApp.Instance.Current as HslFrame;
            if (frame == null)
                return false;

            return frame.IsEnabledAction(33151, true);
        }

    }
    #region 表格子命令

    /// <summary>
    /// Like the other empty updaters in this region, this one takes all behavior from HslUpdater
    /// unchanged.
    /// </summary>
    class InsertRowPrevUpdater : HslUpdater
    {
    }

    class InsertColPrevUpdater : HslUpdater
    {
    }

    class InsertColNextUpdater : HslUpdater
    {
    }

    class InsertRowNextUpdater : HslUpdater
    {
    }

    class RemoveColUpdater : HslUpdater
    {
    }

    class RemoveRowUpdater : HslUpdater
    {
    }

    /// <summary>
    /// Takes all behavior from HslNumberEditableUpdater unchanged, as CellHeightUpdater does.
    /// </summary>
    class CellWidthUpdater : HslNumberEditableUpdater
    {
    }

    class CellHeightUpdater : HslNumberEditableUpdater
    {
    }

    class EqualCellWidthUpdater : HslUpdater
    {
    }

    class EqualCellHeightUpdater : HslUpdater
    {
    }

    class MergeCellUpdater : HslUpdater
    {
    }

    class SplitCellDlgUpdater : HslUpdater
    {
    }

    class CellMarginsButtonUpdater : HslUpdater
    {
        /// <summary>
        /// Same gate as the effect button, but tied to action 33192.
        /// </summary>
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled())
                return false;

            HslFrame frame = HslApp.Instance.Current as HslFrame;
            if (frame == null)
                return false;

            return frame.IsEnabledAction(33192, true);
        }
    }

    class CellMarginsListUpdater : HslSelectEditableUpdater
    {
        /// <summary>
        /// The selection comes straight from the UI helper's cell margin index; -1 is returned when
        /// there is no HslFrame or no helper.
        /// </summary>
        protected override int OnGetSelectedIndex(string id)
        {
            HslFrame frame = HslApp.Instance.Current as HslFrame;
            if (frame == null)
                return -1;
            HslAppModule.HslUIHelper helper = frame.GetUIHelper();
            if (helper == null)
                return -1;
            return helper.GetCellMarginIndex();
        }
    }

    class CellMarginsOptionWorkspaceUpdater : HslUpdater
    {

    }

    class FormulaButtonUpdater : HslUpdater
    {
        /// <summary>
        /// Same gate as the effect button, but tied to action 33209.
        /// </summary>
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled())
                return false;

            HslFrame frame = HslApp.Instance.Current as HslFrame;
            if (frame == null)
                return false;

            return frame.IsEnabledAction(33209, true);
        }
    }

    class FormulaAddUpdater : HslUpdater
    {
    }

    class FormulaSubUpdater : HslUpdater
    {

    }

    class FormulaMultiUpdater : HslUpdater
    {

    }

    class FormulaDivUpdater : HslUpdater
    {

    }

    class FormulaAverageUpdater : HslUpdater
    {

    }

    class TableAutoFillUpdater : HslUpdater
    {
    }

    class TableUserAutoFillListUpdater : HslUpdater
    {
        #region Overrides

        /// <summary>
        /// Refills the list with the user's autofill entries, or with a single disabled placeholder
        /// when there are none to show; widgets that are not a List are ignored.
        /// </summary>
        protected override void OnUpdate(Hnc.Controls.Widgets.Widget widget, int flag)
        {
            if (!(widget is Hnc.Controls.Widgets.List))
                return;

            Hnc.Controls.Widgets.List list = widget as Hnc.Controls.Widgets.List;
            if (list == null)
                return;

            HslFrame frame = HslApp.Instance.Current as HslFrame;
            if (frame == null)
                return;
            HslAppModule.HslUIHelper helper = frame.GetUIHelper();
            if (helper == null)
                return;

            // These defaults apply when HslApp.RecentManager is null: autofill on, with up to 8
            // entries. Otherwise the manager overwrites both through the ref arguments.
            bool autoFill = true;
            int num = 8;

            OfficeRecentManager recentManager = HslApp.RecentManager;
            if (recentManager != null)
                recentManager.GetAutoFillInfo(ref autoFill, ref num);

            // If autofill is turned off, or the count is zero or less, the code goes straight to
            // the placeholder branch.
            if (autoFill && 0 < num)
            {
                System.Collections.Generic.List<string> autoFillList = helper.GetUserAutoFillList(num);

                // The list is cleared before the result is checked, so a null or empty result
                // leaves zero items and the placeholder branch below refills it.
                list.RemoveAll();
                if (autoFillList != null && 0 < autoFillList.Count)
                {
                    Hnc.Controls.Data data;

                    foreach (string text in autoFillList)
                    {
                        data = new Hnc.Controls.Data(text, null, null);
                        list.AddItem(data);
                    }
                    // Returning here keeps the placeholder out of a list that holds real entries.
                    return;
                }
            }

            // The list is rebuilt to one IDS_TableAutoFillNone item unless it already holds
            // exactly that one item. For example, 0 items or 3 stale items trigger a rebuild,
            // while a single item with the placeholder caption is left as it is.
            if ((1 == list.ItemsCount && list.GetItemAt(0).Caption != HslApp.StringManager.GetString("IDS_TableAutoFillNone", false))
                || 1 != list.ItemsCount)
            {
                list.RemoveAll();
                Hnc.Controls.Data none = new Hnc.Controls.Data(HslApp.StringManager.GetString("IDS_TableAutoFillNone", false), null, null);
                // Only the placeholder is marked disabled; the real entries keep the Data
                // defaults.
                none.IsEnabled = false;
                list.AddItem(none);
            }

        }

        #endregion
    }

    class TableBorderZoneUpdater : HslUpdater
    {
        /// <summary>
        /// Shows the widget only while the frame reports action 33203 enabled and hides it
        /// otherwise; with no HslFrame the visibility is left unchanged.
        /// </summary>
        protected override void OnVisible(Hnc.Controls.Widgets.Widget widget)
        {
            HslFrame frame = HslApp.Instance.Current as HslFrame;
            if (frame == null)
                return;
            if (frame.IsEnabledAction(33203, true))
                widget.Visibility = Visibility.VISIBLE;
            else
                widget.Visibility = Visibility.HIDE;
        }
    }

    class TableZoneHeaderUpdater : HslUpdater
    {
    }

    class TableBorderBtnUpdater : HslUpdater
    {
        /// <summary>
        /// Syncs the border buttons inside the panel with the helper's two index lists: every
        /// button is reset, then the listed buttons are disabled, then the listed buttons are
        /// checked.
        /// </summary>
        protected override void OnUpdate(Hnc.Controls.Widgets.Widget widget, int flag)
        {
            if (widget == null)
                return;
            Hnc.Controls.Panels.Panel panel = widget as Hnc.Controls.Panels.Panel;
            if (null == panel)
                return;

            HslFrame frame = HslApp.Instance.Current as HslFrame;
            if (frame == null)
                return;
            HslAppModule.HslUIHelper helper = frame.GetUIHelper();
            if (helper == null)
                return;

            IList<int> tableBorderStyleDisableIndexes = helper.GetTableBorderStyleDisableIndexes();
            IList<int> tableBorderStyleIndexes = helper.GetTableBorderStyleIndexes();
            // A button's position in this array is the index that the helper's lists use: index 0
            // is IDC_Outside, 3 is IDC_None and 11 is IDC_DiagUp.
            string[] btnIDs = new string[]
            {
                "IDC_Outside",
                "IDC_All",
                "IDC_Inside",
                "IDC_None",
                "IDC_Top",
                "IDC_Bottom",
                "IDC_Left",
                "IDC_Right",
                "IDC_HInside",
                "IDC_VInside",
                "IDC_DiagDown",
                "IDC_DiagUp"
            };

            //先恢复控件
            ICheckable checkable;
            // Buttons that are missing from the panel or are not ICheckable are skipped, here and
            // in both loops below.
            foreach (string btnid in btnIDs)
            {
                checkable = panel.Find(btnid, true) as ICheckable;
                if (checkable == null)
                    continue;
                checkable.IsEnabled = true;
                checkable.IsChecked = false;
            }

            // This runs after the reset, so only the indexes the helper lists end up disabled;
            // indexes of 12 and above fall outside the array and are ignored.
            foreach (int index in tableBorderStyleDisableIndexes)
            {
                if (index >= btnIDs.Length)
                    continue;
                checkable = panel.Find(btnIDs[index], true) as ICheckable;
                if (checkable == null)
                    continue;
                checkable.IsEnabled = false;
            }

            // Checking comes last and does not touch IsEnabled, so an index found in both lists
            // ends up checked but disabled.
            foreach (int index in tableBorderStyleIndexes)
            {
                if (index >= btnIDs.Length)
                    continue;
                checkable = panel.Find(btnIDs[index], true) as ICheckable;
                if (checkable == null)
                    continue;
                checkable.IsChecked = true;
            }

        }
    }

    class ForcedResizeDecWidthUpdater : HslUpdater
    {
    }

    class ForcedResizeDecHeightUpdater : HslUpdater
    {
    }

    class ForcedResizeIncWidthUpdater : HslUpdater
    {
    }

    class ForcedResizeIncHeightUpdater : HslUpdater
    {
    }

    class MoveCellLeftUpdater : HslUpdater
    {
    }

    class MoveCellTopUpdater : HslUpdater
    {
    }

    class MoveCellRightUpdater : HslUpdater
    {
    }

    class MoveCellBottomUpdater : HslUpdater
    {
    }


    class SelectFirstCellUpdater : HslUpdater
    {
    }

    class TableInsertLineUpdater : HslUpdater
    {
    }

    class TableDeleteLineUpdater : HslUpdater
    {
    }

    class MoveCellBlockLeftUpdater : HslUpdater
    {
    }

    class MoveCellBlockUpUpdater : HslUpdater
    {
    }

    class MoveCellBlockRightUpdater : HslUpdater
    {
    }

    class MoveCellBlockDownUpdater : HslUpdater
    {
    }

    class SelectCellBlockExtUpdater : HslUpdater
    {
    }

    class SelectAllColCellUpdater : HslUpdater
    {
    }

    class SelectAllRowCellUpdater : HslUpdater
    {
    }

    class CurrentCellEditUpdater : HslUpdater
    {
    }

    class SelectTableUpdater : HslUpdater
    {
    }

    class SelectTableButtonUpdater : HslUpdater
    {
        /// <summary>
        /// Same gate as the effect button, but tied to action 33202.
        /// </summary>
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled())
                return false;

            HslFrame frame = HslApp.Instance.Current as HslFrame;
            if (frame == null)
                return false;

            return frame.IsEnabledAction(33202, true);
        }

        /// <summary>
        /// Supplies this updater's command name in place of the base class value.
        /// </summary>
        protected override string GetDRMCommandName()
        {
            return "SelectTableButton";
        }
    }

    #endregion
}
