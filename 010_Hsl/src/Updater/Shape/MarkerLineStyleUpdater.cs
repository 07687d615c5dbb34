/*
 * Refreshes the marker line-style panel, which holds the dash, width, cap, join and compound-line
 * controls. OnUpdate asks GetPenBrushType for the pen state. NoFill hides every child of the
 * Linear panel and stops. CurrentNofill shows the children and fills each control with fixed
 * values. Any other type reads DASHNUM, PENWIDTH, CAPSTYLE, LINEJOIN and COMPOUNDLINE from the
 * PENBRUSH set returned by GetParameterSet. An absent entry clears a combo to -1 or marks the
 * width as IsDontCare.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Panels;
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
using Hnc.Office.Util;

using DrataBex.Host.Contract;
using System.Windows.Threading;
using AttrType = Hnc.Controls.AttrType;

namespace Hsl.Updater.Shape
{
    class MarkerLineStyleUpdater : MarkerLineTabUpdater
    {
        protected override void OnUpdate(Widget widget, int flag)
        {
            // The widget must be a Linear panel, because its Children are toggled below. Any other
            // widget, or a missing frame or helper, leaves the panel untouched.
            if (widget == null) return;
            var panel = widget as Linear;
            if (panel == null) return;
            var frame = HslApp.Instance.Current;
            if (frame == null) return;
            var helper = frame.GetUIHelper();
            if (helper == null) return;
            int penBrushType = GetPenBrushType();
            bool nofill = false;
            // NoFill hides all controls and returns before any value is read. CurrentNofill only
            // sets the flag, so the controls stay visible and get fixed values.
            if (penBrushType == (int)ParameterSetUtil.PenBrushType.NoFill)
            {
                foreach (Widget control in panel.Children)
                    control.Visibility = AttrType.Visibility.Hidden;
                return;
            }
            else if (penBrushType == (int)ParameterSetUtil.PenBrushType.CurrentNofill)
            {
                nofill = true;
            }
            foreach (Widget control in panel.Children)
                control.Visibility = AttrType.Visibility.Visible;
            // The children are already visible at this point, so a null set in the normal case
            // returns with the controls shown but not updated. In the CurrentNofill case every
            // branch below tests nofill first, so a null set is never read.
            var pSolidColor = GetParameterSet();
            if (nofill == false)
            {
                if (pSolidColor == null)
                {
                    return;
                }
            }
            var pDashNumCombox = widget.Find("IDC_DashStyleCombo", true) as Combo;
            if (pDashNumCombox != null)
            {
                if (nofill)
                {
                    // The combo index is DASHNUM plus one. For example, a DASHNUM of 0 selects
                    // index 1, which is the same entry the no-fill case picks.
                    pDashNumCombox.SelectedIndex = 1;
                }
                else if (pSolidColor.ItemExist((uint)DefaultParameter.DASHNUM))
                {
                    pDashNumCombox.SelectedIndex = (int)pSolidColor.GetUInt((uint)DefaultParameter.DASHNUM) + 1;
                }
                else
                {
                    pDashNumCombox.SelectedIndex = -1;
                }
            }
            Widget pWifgex;
            pWifgex = widget.Find("IDC_ShapeLinePenWidth", true) as Widget;
            var pNumWidth = pWifgex as SpinCombo;
            if (pNumWidth != null)
            {
                // With no fill the width spin shows a fixed 9525. Otherwise PENWIDTH is read as a
                // float, and a missing entry sets IsDontCare instead of a value.
                if (nofill)
                    pNumWidth.Value = 9525;
                else if (pSolidColor.ItemExist((uint)DefaultParameter.PENWIDTH))
                {
                    pNumWidth.Value = pSolidColor.GetFloat((uint)DefaultParameter.PENWIDTH);
                    pNumWidth.Value = pNumWidth.Value;
                }
                else
                {
                    pNumWidth.IsDontCare = true;
                }
            }

            var pCapCombox = widget.Find("IDC_PenCapCombo", true) as Combo;
            if (pCapCombox != null)
            {
                if (nofill)
                {
                    pCapCombox.SelectedIndex = 1;
                }
                else if (pSolidColor.ItemExist((uint)DefaultParameter.CAPSTYLE))
                {
                    // CAPSTYLE is used directly as the combo index, with no offset.
                    pCapCombox.SelectedIndex = (int)pSolidColor.GetUInt((uint)DefaultParameter.CAPSTYLE);
                }
                else
                {
                    pCapCombox.SelectedIndex = -1;
                }
            }

            var pJoinCombox = widget.Find("IDC_LineJoinStyleCombo", true) as Combo;
            if (pJoinCombox != null)
            {
                if (nofill)
                {
                    pJoinCombox.SelectedIndex = 0;
                }
                else if (pSolidColor.ItemExist((uint)DefaultParameter.LINEJOIN))
                {
                    // LINEJOIN is mapped through this table: stored 0 selects index 2, 1 selects
                    // 0, and 2 selects 1. Only the values 0 to 2 have a slot.
                    int[] comboIndex = { 2, 0, 1 };
                    pJoinCombox.SelectedIndex = comboIndex[pSolidColor.GetUInt((uint)DefaultParameter.LINEJOIN)];
                }
                else
                {
                    pJoinCombox.SelectedIndex = -1;
                }
            }

            var pCompundCombox = widget.Find("IDC_LineCompoundListCombo", true) as Combo;
            if (pCompundCombox != null)
            {
                if (nofill)
                {
                    pCompundCombox.SelectedIndex = 0;
                }
                else if (pSolidColor.ItemExist((uint)DefaultParameter.COMPOUNDLINE))
                {
                    // COMPOUNDLINE maps straight to the combo index, while the no-fill case
                    // chooses index 0.
                    pCompundCombox.SelectedIndex = (int)pSolidColor.GetUInt((uint)DefaultParameter.COMPOUNDLINE);
                }
                else
                {
                    pCompundCombox.SelectedIndex = -1;
                }
            }
        }
    }
}
