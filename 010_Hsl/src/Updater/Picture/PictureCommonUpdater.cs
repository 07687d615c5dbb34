/*
 * Holds the updaters for picture commands. Most add nothing to their base class; the rest read the
 * current frame's UI helper or framework options to set checked, selected or visibility state. Art
 * effect state comes from one helper index, which both the zone header panel and the art effect
 * list read, so the panel's toggle buttons and the list show the same selection. The HanPhoto edit
 * entry is shown or hidden from framework options alone, without consulting the frame.
 */
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Controls.Panels;

namespace Hsl.Updater.Picture
{
    class BrightnessNoneUpdater : HslCheckableUpdater
    {

    }

    class ContrastNoneUpdater : HslCheckableUpdater
    {

    }

    class PictureEffectOptionDlgUpdater : HslUpdater
    {

    }

    /// <summary>
    /// Makes the five effect toggle buttons inside a Panel behave as a single-selection group.
    /// Every button is unchecked first, then at most one is checked again from the helper's art
    /// effect index.
    /// </summary>
    class PictureArtEffectZoneHeaderUpdater : HslUpdater
    {
        protected override void OnUpdate(Widget widget, int flag)
        {
            if (!(widget is Panel))
            {
                return;
            }
            Hsl.HslFrame frame = Hsl.HslApp.Instance.Current;
            if (null == frame)
            {
                return;
            }
            HslAppModule.HslUIHelper uiHelper = frame.GetUIHelper();
            if (null == uiHelper)
            {
                return;
            }
            int artEffectIndex = uiHelper.GetPictrueArtEffectIndex();
            string[] ids = new string[]
            {
                "IDC_Effect1",
                "IDC_Effect2",
                "IDC_Effect3",
                "IDC_Effect4",
                "IDC_Effect5"
            };
            foreach (string strId in ids)
            {
                ICheckable check = ((Panel)widget).Find(strId, true) as ICheckable;
                check.IsChecked = false;
            }
            int selectIndex = -1;
            // Helper indices 0 to 4 map to the button at the same position. Any other value,
            // including -1, leaves selectIndex at -1, so all five buttons stay unchecked.
            switch (artEffectIndex)
            {
                case 0:
                    selectIndex = 0;
                    break;
                case 1:
                    selectIndex = 1;
                    break;
                case 2:
                    selectIndex = 2;
                    break;
                case 3:
                    selectIndex = 3;
                    break;
                case 4:
                    selectIndex = 4;
                    break;
                default:
                    break;
            }
            if (selectIndex >= 0 && selectIndex < ids.Length)
            {
                IView target = ((Panel)widget).Find(ids[selectIndex], true);
                (target as ICheckable).IsChecked = true;
            }
        }
    }

    class PictureArtEffectListUpdater : HslSelectEditableUpdater
    {
        /// <summary>
        /// Passes the helper's art effect index straight through as the selected list index, or
        /// returns -1 when there is no frame or helper.
        /// </summary>
        protected override int OnGetSelectedIndex(string id)
        {
            Hsl.HslFrame frame = Hsl.HslApp.Instance.Current;
            if (null == frame)
            {
                return -1;
            }
            HslAppModule.HslUIHelper uiHelper = frame.GetUIHelper();
            if (null == uiHelper)
            {
                return -1;
            }

            return uiHelper.GetPictrueArtEffectIndex();
        }
    }

    class ArtEffectNoneUpdater : HslUpdater
    {
        /// <summary>
        /// A checkable widget takes the checked state directly. A selectable widget selects item 0
        /// when checked and clears its selection with -1 otherwise. Any other kind of widget is
        /// left alone.
        /// </summary>
        protected override void OnUpdate(Widget widget, int flag)
        {
            if (widget is ICheckable)
            {
                ICheckable button = widget as ICheckable;
                button.IsChecked = OnIsChecked();
            }
            else if (widget is ISelectEditable)
            {
                ISelectEditable comBox = widget as ISelectEditable;
                if (OnIsChecked())
                {
                    comBox.SelectedIndex = 0;
                }
                else
                {
                    comBox.SelectedIndex = -1;
                }
            }
        }

        /// <summary>
        /// Returns the checked state of this updater's ActionId on the current frame, or false when
        /// there is no frame. It is virtual, so a subclass may replace the source.
        /// </summary>
        virtual protected bool OnIsChecked()
        {
            Hsl.HslFrame frame = Hsl.HslApp.Instance.Current;
            if (null == frame)
            {
                return false;
            }
            bool bChecked = frame.IsCheckedAction(ActionId);
            return bChecked;
        }
    }

    class ArtEffectDlgUpdater : HslUpdater
    {

    }

    class EditPicHanPhotoUpdater : HslUpdater
    {
        protected override void OnVisible(Widget widget)
        {
            if (null == widget)
            {
                return;
            }
            //不支持绘图区图片大图编辑
            if (widget.Engine.Framework.IsOption("LightSize") &&
                widget.Engine.Framework.IsOption("TFOffice"))
            {
                // The widget is collapsed only when both the LightSize and TFOffice options are
                // set. Every other combination sets it visible, so each call writes the visibility
                // explicitly.
                widget.Visibility = Hnc.Controls.AttrType.Visibility.Collapsed;
            }
            else
            {
                widget.Visibility = Hnc.Controls.AttrType.Visibility.Visible;
            }
        }
    }

    class EditAlbumMakerPicHanPhotoUpdater : HslUpdater
    {

    }

    class PictureCropUpdater : HslCheckableUpdater
    {

    }

    class ImagePathCropUpdater : HslCheckableUpdater
    {

    }

    class ResetPictureSizeUpdater : HslUpdater
    {

    }

    class SavePictureDlgUpdater : HslUpdater
    {

    }

    class InkSavePictureDlgUpdater : HslUpdater
    {

    }
}
