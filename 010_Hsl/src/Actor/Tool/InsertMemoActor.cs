/*
 * Declares memo actors on HslActor or HslSelectEditableActor, almost all of them with no members.
 * The exception is SaveMemoAllToFileActor. Its OnModify reads a path from item 16384 of the
 * parameter set, shows a SaveMemo file dialog seeded with that path, and writes the chosen file
 * name back into the same item.
 */
using HslAppModule;
using Hsl.Dlg;
using Hnc.Office.Util;

namespace Hsl.Actor.Tool
{
    /// <summary>
    /// 插入批注
    /// </summary>
    internal class InsertMemoActor : HslActor
    {
    }

    /// <summary>
    /// 修改批注
    /// </summary>
    internal class EditMemoActor : HslActor
    {
    }

    /// <summary>
    /// 批注背景颜色
    /// </summary>
    internal class MemoBackgroundListActor : HslSelectEditableActor
    {
    }

    /// <summary>
    /// 批注不透明度
    /// </summary>
    internal class MemoOpacityListActor : HslSelectEditableActor
    {
    }

    /// <summary>
    /// 删除批注
    /// </summary>
    internal class DeleteMemoActor : HslActor
    {
    }

    /// <summary>
    /// 删除所有批注
    /// </summary>
    internal class DeleteMemoAllActor : HslActor
    {
    }

    /// <summary>
    /// 前一批注
    /// </summary>
    internal class PrevMemoActor : HslActor
    {
    }

    /// <summary>
    /// 下一批注
    /// </summary>
    internal class NextMemoActor : HslActor
    {
    }

    /// <summary>
    /// 显示批注
    /// </summary>
    internal class MemoShowAllActor : HslActor
    {
    }

    /// <summary>
    /// 保存批注到剪贴板
    /// </summary>
    internal class SaveMemoToClipboardActor : HslActor
    {
    }

    /// <summary>
    /// 保存所有批注到剪贴板
    /// </summary>
    internal class SaveMemoAllToClipboardActor : HslActor
    {
    }

    /// <summary>
    /// 选择文件
    /// </summary>
    internal class SaveMemoAllToFileActor : HslActor
    {
        /// <summary>
        /// Returns Success_NotModified and leaves the set unchanged in three cases: the dialog
        /// reports failure or cancel, it gives no dialog info, or the chosen name is null or empty.
        /// Success_Modified is returned only after the new name has been written.
        /// </summary>
        protected override int OnModify(ref HncParameterSetModule.HncParameterSet set)
        {
            string inputPath = set.GetString(16384);
            HslFileDialogManager.HslFileDialogInfo fileDialog = null;
            if (!HslFileDialogManager.Instance.OnPopupDialog(
               HslFileDialogManager.Type.SaveMemo, inputPath, out fileDialog, true, false))
            {
                return (int)HslRetType.Success_NotModified;
            }
            if (fileDialog == null)
                return (int)HslRetType.Success_NotModified;
            if (string.IsNullOrEmpty(fileDialog.FileName))
                return (int)HslRetType.Success_NotModified;

            // Overwrites the input path in place, so callers read the chosen file from the same
            // item they supplied.
            set.SetString(16384, fileDialog.FileName);
            return (int)HslRetType.Success_Modified;
        }
    }
}
