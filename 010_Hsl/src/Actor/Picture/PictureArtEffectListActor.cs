/*
 * Handles picks from the art-effect gallery: it finds the gallery control that raised the event,
 * maps its id to a group, and for the last item first checks that an add-in library exists. If
 * that library is missing it starts a download and applies nothing; otherwise the base
 * selectable-list run proceeds, and this class's OnGetParameterSet builds the set for a group and
 * item.
 */
namespace Hsl.Actor.Picture
{
    using Hnc.Controls;
    using Hnc.Controls.Manager;
    using Hnc.Controls.Widgets;
    using HncParameterSetModule;
    using HslAppModule;

    /// <summary>
    /// 艺术效果列表的执行类
    /// </summary>
    internal class PictureArtEffectListActor : HslSelectEditableActor
    {
        /// <summary>
        /// The MAX_ART_EFFECT_NUM of PictureArtEffectListActor
        /// </summary>
        private int MAX_ART_EFFECT_NUM = 15;

        /// <summary>
        /// Performs a selection.
        /// </summary>
        /// <param name="args">The args.</param>
        /// <returns>that is true</returns>
        protected override bool OnRun(RunEventArgs args)
        {
            if (args == null)
            {
                return false;
            }

            // 判断活动文档是否有效
            HslFrame doc = HslApp.Instance.Current;
            if (doc == null)
            {
                return false;
            }

            ISelectEditable sender = null;

            // 加载效果
            bool isMenuItem = this.OnIsMenuItem(args);
            // A menu-item invocation carries the gallery in AddedDatas[1]; otherwise the event
            // sender itself must be the gallery.
            if (isMenuItem)
            {
                sender = args.AddedDatas[1] as ISelectEditable;
            }
            else
            {
                sender = args.Sender as ISelectEditable;
            }

            if (sender == null)
            {
                return false;
            }

            // A group of -1 stops the run here with false.
            int groupIndex = this.OnGetGroupIndex(sender.Id);
            if (groupIndex == -1)
            {
                return false;
            }

            int itemIndex = sender.SelectedIndex;
            // With 15 effects, index 14 is the last item, and only that item needs HCM.dll in the
            // executable's folder.
            if (itemIndex == this.MAX_ART_EFFECT_NUM - 1)
            {
                // 判断付费功能dll是否下载
                string dllFullPath = string.Format("{0}HCM.dll", PathManager.ExeDir);
                // If the library is absent, a download is requested under "IDS_PictureArtEffect15"
                // and the pick is not applied now.
                if (!Hnc.Office.Util.InternalAddin.HncExistInternalAddin(dllFullPath))
                {
                    Hnc.Office.Util.InternalAddin.HncDownloadInternalAddin("IDS_PictureArtEffect15");
                    return false;
                }
            }

            bool result = base.OnRun(args);

            return result;
        }

        /// <summary>
        /// 获取参数
        /// </summary>
        /// <param name="groupIndex">The group of index.</param>
        /// <param name="itemIndex">The item of index.</param>
        /// <returns>parameter.</returns>
        protected override HncParameterSetModule.HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            HncParameterSet set = new HncParameterSet(SetId);
            // Only the item index is stored, in item 0x4008 with type code 9; groupIndex does not
            // affect the set.
            set.SetUInt(0x4008, 9, itemIndex);
            return set;
        }
    }
}
