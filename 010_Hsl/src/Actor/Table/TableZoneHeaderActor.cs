/*
 * Turns a table border button id into a numeric border type, converts it to a border style
 * position through the current frame's UI helper, and returns that position in a new parameter
 * set. TableBorderBtnActor inherits this behavior unchanged. SelectTableActor only overrides
 * OnUpdate. Every other class here declares no members, so its behavior comes entirely from
 * HslActor.
 */
using HncParameterSetModule;

using Hnc.Controls;

using HslAppModule;

namespace Hsl.Actor.Table
{
    /// <summary>
    /// 表格,全部设置方案
    /// </summary>
    internal class TableZoneHeaderActor : Hsl.Actor.Shape.ShapeEffectZoneHeaderActor
    {
        /// <summary>
        /// Returns null when there is no current frame or the frame has no UI helper. Otherwise it
        /// always returns a new set, even for an id that is not in the switch.
        /// </summary>
        protected override HncParameterSetModule.HncParameterSet GetParameterSet(string id)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return null;
            HslUIHelper ui = frame.GetUIHelper();
            if (ui == null)
                return null;

            // An id that matches no case leaves the type at -1, and -1 is still passed to
            // ToBorderStyle. For example, "IDC_Foo" gives ToBorderStyle(-1).
            int nTableBorderType = -1;
            HncParameterSet set;
            int pos;
            switch (id)
            {
                case "IDC_Outside":
                    nTableBorderType = 0;
                    break;
                case "IDC_All":
                    nTableBorderType = 1;
                    break;
                case "IDC_Inside":
                    nTableBorderType = 2;
                    break;
                case "IDC_None":
                    nTableBorderType = 3;
                    break;
                case "IDC_Top":
                    nTableBorderType = 4;
                    break;
                case "IDC_Bottom":
                    nTableBorderType = 5;
                    break;
                case "IDC_Left":
                    nTableBorderType = 6;
                    break;
                case "IDC_Right":
                    nTableBorderType = 7;
                    break;
                case "IDC_HInside":
                    nTableBorderType = 8;
                    break;
                case "IDC_VInside":
                    nTableBorderType = 9;
                    break;
                case "IDC_DiagDown":
                    nTableBorderType = 10;
                    break;
                case "IDC_DiagUp":
                    nTableBorderType = 11;
                    break;
            }

            // SetId comes from the base class, so the set is tagged with this actor's id. For
            // example, "IDC_Top" selects type 4, and whatever ToBorderStyle(4) returns is stored
            // in item 16384.
            set = new HncParameterSet(SetId);
            pos = ui.ToBorderStyle(nTableBorderType);
            set.SetUInt(16384, 8, pos);
            return set;
        }
    }

    /// <summary>
    /// 表格,边框(边框下拉按钮)
    /// </summary>
    internal class TableBorderBtnActor : TableZoneHeaderActor
    {
    }

    /// <summary>
    /// 表格,拖动到下一下单元格
    /// </summary>
    internal class CtrlTabShortcutActor : HslActor
    {
    }

    /// <summary>
    /// 表格,拖动到上一行单元格中
    /// </summary>
    internal class CtrlUpShortcutActor : HslActor
    {

    }

    /// <summary>
    /// 表格,拖动到右边单元格
    /// </summary>
    internal class CtrlRightShortcutActor : HslActor
    {

    }

    /// <summary>
    /// 表格,拖动到下一行单元格中
    /// </summary>
    internal class CtrlDownShortcutActor : HslActor
    {

    }

    /// <summary>
    /// 表格,变小表宽度
    /// </summary>
    internal class ForcedResizeDecWidthActor : HslActor
    {
    }

    /// <summary>
    /// 表格,变小表高度
    /// </summary>
    internal class ForcedResizeDecHeightActor : HslActor
    {
    }

    /// <summary>
    /// 表格,变大表宽度
    /// </summary>
    internal class ForcedResizeIncWidthActor : HslActor
    {
    }

    /// <summary>
    /// 表格,变大表高度
    /// </summary>
    internal class ForcedResizeIncHeightActor : HslActor
    {
    }

    /// <summary>
    /// 表格,单元格左移一个单元格
    /// </summary>
    internal class MoveCellLeftActor : HslActor
    {

    }

    /// <summary>
    /// 表格,单元格上移一个单元格
    /// </summary>
    internal class MoveCellTopActor : HslActor
    {

    }

    /// <summary>
    /// 表格,单元格右移一个单元格
    /// </summary>
    internal class MoveCellRightActor : HslActor
    {

    }

    /// <summary>
    /// 表格,单元格下移一个单元格
    /// </summary>
    internal class MoveCellBottomActor : HslActor
    {

    }

    /// <summary>
    /// 表格,选择表格的第一个单元格
    /// </summary>
    internal class SelectFirstCellActor : HslActor
    {

    }

    /// <summary>
    /// 表格,在当前单元格的后面插入一行
    /// </summary>
    internal class TableInsertLineActor : HslActor
    {

    }

    /// <summary>
    /// 表格,删除当前单元格所在行
    /// </summary>
    internal class TableDeleteLineActor : HslActor
    {

    }

    /// <summary>
    /// 表格,整体左移动一格
    /// </summary>
    internal class MoveCellBlockLeftActor : HslActor
    {

    }

    /// <summary>
    /// 表格,整体上移动一格
    /// </summary>
    internal class MoveCellBlockUpActor : HslActor
    {

    }

    /// <summary>
    /// 表格,整体右移动一格
    /// </summary>
    internal class MoveCellBlockRightActor : HslActor
    {

    }

    /// <summary>
    /// 表格,整体下一行
    /// </summary>
    internal class MoveCellBlockDownActor : HslActor
    {

    }

    /// <summary>
    /// Like the other empty actors in this file, it adds no members and relies on HslActor for all
    /// its behavior.
    /// </summary>
    internal class SelectCellBlockExtActor : HslActor
    {

    }

    internal class SelectAllColCellActor : HslActor
    {

    }

    internal class SelectAllRowCellActor : HslActor
    {

    }

    internal class CurrentCellEditActor : HslActor
    {

    }

    /// <summary>
    /// 表格,选中整个表格
    /// </summary>
    internal class SelectTableActor : HslActor
    {
        #region HslActor
        /// <summary>
        /// Asks the framework to update with fixed arguments, whatever the state of the table
        /// selection.
        /// </summary>
        protected override void OnUpdate()
        {
            HslApp.Framework.Update(7, false);
        }
        #endregion
    }
}
