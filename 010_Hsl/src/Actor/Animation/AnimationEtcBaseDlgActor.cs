/*
 * Drives a modeless dialog for choosing an animation effect of one type, which each subclass
 * fixes, either to add an effect or to modify one. OnInit shows an already registered modeless
 * dialog of the same name again, or else builds a new one through the base class and wires its
 * preview and apply events to this actor. Both handlers turn the clicked list's selection into an
 * index across all effect groups. They pack that index with the selected shape IDs into an engine
 * set and run it on the current frame. Preview then asks the animation workspace to play; apply
 * stops any preview first.
 */
using System.Collections.Generic;
using System.Windows;
using Wdg = Hnc.Controls.Widgets;
using Hnc.Controls;
using HslAppModule;
using Hsl.Define;

namespace Hsl.Actor.Animation
{
    class AnimationEtcBaseDlgActor : HslDlgActor
    {
        /// <summary>
        /// Set once by the subclass constructor; it chooses the item count and the group sizes used
        /// for index offsets, and is written into every engine set.
        /// </summary>
        protected HslAnimationDef.AnimationType Type { get; private set; }
        /// <summary>
        /// Copied onto the dialog in OnInit and sent to the engine as 1 or 0.
        /// </summary>
        protected bool IsModify { get; private set; }

        public AnimationEtcBaseDlgActor(HslAnimationDef.AnimationType type, bool isModify)
        {
            Type = type;
            IsModify = isModify;
        }

        /// <summary>
        /// Number of selectable effects for this type; it is written into the engine set as item
        /// 28678.
        /// </summary>
        protected int GetItemCount()
        {
            return HslActionUtil.GetAnimationEffectItemCount((int)Type);
        }

        protected override Hnc.Office.Dlg.IParameterSetConverter OnCreateParameterSetConverter()
        {
            var converter = new Hnc.Office.Dlg.ParameterSetConverter(0, (int)SetId);
            return converter;
        }

        protected override bool OnInit(HslCommand command)
        {
            // If a modeless dialog with this name is already registered, it is shown again and
            // false is returned, so no second instance is built or wired.
            Hnc.Controls.Views.Dialog dlgIns = HslApp.ControlEngine.DlgManager.GetModeless(command.DlgName);
            if (dlgIns != null)
            {
                dlgIns.Show();
                return false;
            }

            if(!base.OnInit(command))
            {
                return false;
            }

            // Setting IsModeless to true stores the instance returned by RegisterModeless back
            // into Dlg, so this must run before the casts below use Dlg.
            IsModeless = true;
            //对话框显示额外信息
            (Dlg as Hsl.Dlg.AnimationEtcBaseDlg).IsModify = IsModify;
            (Dlg as Hsl.Dlg.AnimationEtcBaseDlg).EventHandlerOwner = this;
            (Dlg as Hsl.Dlg.AnimationEtcBaseDlg).ExecutePreviewEffect += AnimationEtcBaseDlgDlgActor_ExecutePreviewEffect;
            (Dlg as Hsl.Dlg.AnimationEtcBaseDlg).ExecuteApply += AnimationEtcBaseDlgDlgActor_ExecuteApply;
            return true;
        }

        private void AnimationEtcBaseDlgDlgActor_ExecutePreviewEffect(object sender, System.EventArgs e)
        {
            var widget = sender as Wdg.List;
            if(widget != null)
            {
                // Preview sends the add flag as 0 and the live-preview flag as 1; a null set,
                // meaning no frame or no selected shapes, ends the handler.
                var set = CreateEngineSet(GetSelectIndex(widget.Id, widget.SelectedIndex), false, true);
                if(set == null)
                {
                    return;
                }

                var frame = HslApp.Instance.Current;
                if (frame == null)
                {
                    return;
                }

                if(frame.FrameProxy == null)
                {
                    return;
                }

                var workspaceManager = frame.FrameProxy.GetWorkspaceManager();
                if(workspaceManager == null)
                {
                    return;
                }

                // The set action runs before the workspace is told to play, so the preview plays
                // after the chosen effect has been sent.
                frame.ExecuteSetAction(34332, set);
                var workspaceAnimation = new HslWSAnimationBase(workspaceManager.GetAnimationBase());
                workspaceAnimation.Notify_RunCurrentPreview();
            }
        }

        private void AnimationEtcBaseDlgDlgActor_ExecuteApply(object sender, RoutedEventArgs e)
        {
            var widget = sender as Wdg.List;
            if (widget != null)
            {
                var frame = HslApp.Instance.Current;
                if (frame == null)
                {
                    return;
                }

                // Any running preview is stopped before applying; the set then carries the add
                // flag 1 and the live-preview flag 0.
                frame.StopPreviewShow();
                var set = CreateEngineSet(GetSelectIndex(widget.Id, widget.SelectedIndex), true, false);
                if (set == null)
                {
                    return;
                }
                frame.ExecuteSetAction(34332, set);
            }
        }

        /// <summary>
        /// Converts a position inside one grouped list into an index across all groups by adding
        /// the sizes of every group before that list's group; an unrecognised list id counts as
        /// group 0 and leaves the index as it was.
        /// </summary>
        private int GetSelectIndex(string id, int selectIndex)
        {
            int index = selectIndex;
            int level = 0;
            if (id == "IDC_SoftEffectList")
            {
                level = 1;
            }
            else if (id == "IDC_MildEffectList")
            {
                level = 2;
            }
            else if (id == "IDC_SpectacularEffectList")
            {
                level = 3;
            }
            //n基本--n柔和--n华丽,依此计算
            for (int i = 0; i < level; ++i)
            {
                // Example: in IDC_MildEffectList (level 2), with group 0 holding 10 effects and
                // group 1 holding 8, selection 3 becomes 3 + 10 + 8 = 21.
                index += HslActionUtil.GetGroupAnimationCount((int)Type, i);
            }

            return index;
        }

        /// <summary>
        /// Returns null when there is no current frame or GetSelectShapeIDs gives null; both
        /// handlers then stop without running anything.
        /// </summary>
        private HncParameterSetModule.HncParameterSet CreateEngineSet(int selectIndex, bool isAdd, bool isLivePreview)
        {
            var frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return null;
            }

            var set = new HncParameterSetModule.HncParameterSet(SetId);
            var slectShapeIDs = frame.GetSelectShapeIDs();
            if(slectShapeIDs == null)
            {
                return null;
            }
            set.SetItemArray(28680, slectShapeIDs);//对象列表RGIDC_HSHOW_ANIMATION_LST
            set.SetUInt(28678, 9, GetItemCount());//可选动画数
            set.SetUInt(28675, 6, (int)Type);//动画类型
            set.SetUInt(28679, 6, IsModify ? 1 : 0);//是否修改动画
            set.SetUInt(28682, 6, isLivePreview ? 1 : 0);//是否实时预览
            set.SetUInt(28681, 6, isAdd ? 1 : 0);//是否增加动画效果
            set.SetInt(28677, 5, selectIndex);//动画项目索引
            return set;
        }
    }
}
