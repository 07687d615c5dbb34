using LanneliaAppModule;
using Lannelia.Dlg;
using Talretec.Office.Com;
using Talretec.Office.Util;

namespace Lannelia.Actor.Tool
{
    /// <summary>
    /// 插入批注
    /// </summary>
    internal class InsertMemoActor : LanneliaActor
    {
    }

    /// <summary>
    /// 修改批注
    /// </summary>
    internal class EditMemoActor : LanneliaActor
    {
    }

    /// <summary>
    /// 批注背景颜色
    /// </summary>
    internal class MemoBackgroundListActor : LanneliaSelectEditableActor
    {
    }

    /// <summary>
    /// 批注不透明度
    /// </summary>
    internal class MemoOpacityListActor : LanneliaSelectEditableActor
    {
    }

    /// <summary>
    /// 删除批注
    /// </summary>
    internal class DeleteMemoActor : LanneliaActor
    {
    }

    /// <summary>
    /// 删除所有批注
    /// </summary>
    internal class DeleteMemoAllActor : LanneliaActor
    {
    }

    /// <summary>
    /// 前一批注
    /// </summary>
    internal class PrevMemoActor : LanneliaActor
    {
    }

    /// <summary>
    /// 下一批注
    /// </summary>
    internal class NextMemoActor : LanneliaActor
    {
    }

    /// <summary>
    /// 显示批注
    /// </summary>
    internal class MemoShowAllActor : LanneliaActor
    {
    }

    /// <summary>
    /// 保存批注到剪贴板
    /// </summary>
    internal class SaveMemoToClipboardActor : LanneliaActor
    {
    }

    /// <summary>
    /// 保存所有批注到剪贴板
    /// </summary>
    internal class SaveMemoAllToClipboardActor : LanneliaActor
    {
    }

    /// <summary>
    /// 选择文件
    /// </summary>
    internal class SaveMemoAllToFileActor : LanneliaActor
    {
        /// <summary>
        /// Returns Success_NotModified and leaves item 16384 unchanged when the dialog is
        /// cancelled, gives no info or gives an empty name. Only a chosen file name is written back
        /// into the set.
        /// </summary>
        protected override int OnModify(ref TalretecParameterSetModule.TalretecParameterSet set)
        {
            // Item 16384 holds the starting path on input and the chosen file name on output.
            string inputPath = set.GetString(16384);
            LanneliaFileDialogManager.LanneliaFileDialogInfo fileDialog = null;
            if (!LanneliaFileDialogManager.Instance.OnPopupDialog(
               LanneliaFileDialogManager.Type.SaveMemo, inputPath, out fileDialog, true, false))
            {
                return (int)LanneliaRetType.Success_NotModified;
            }
            if (fileDialog == null)
                return (int)LanneliaRetType.Success_NotModified;
            if (string.IsNullOrEmpty(fileDialog.FileName))
                return (int)LanneliaRetType.Success_NotModified;

            set.SetString(16384, fileDialog.FileName);
            return (int)LanneliaRetType.Success_Modified;
        }
    }
}
