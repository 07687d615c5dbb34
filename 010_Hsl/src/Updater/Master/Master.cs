/*
 * Updaters for the slide, handout and note master commands. Most keep the base or checkable
 * behaviour. The layout list clears its selection on each update; the direction and slide-count
 * buttons are enabled through the current frame's action checks and named for the DRM check. The
 * create-placeholder button takes an icon chosen from the value the UI helper returns by
 * GetLasterSlideMasterLayoutObject, and the clipart placeholder item is disabled only when both
 * the LightSize and TFOffice options are set.
 */
using System.Collections.Generic;
using Hnc.Controls;
using Hnc.Controls.Manager;
using Hnc.Controls.Widgets;
using HslAppModule;

namespace Hsl.Updater.Master
{
    class InsertSlideMasterUpdater : HslUpdater
    {
    }

    class InsertMasterLayoutUpdater : HslUpdater
    {
    }

    class InsertMasterLayoutListUpdater : HslUpdater
    {
        /// <summary>
        /// Clears the selection on every update so no layout looks chosen; widgets that are not a
        /// List are ignored.
        /// </summary>
        protected override void OnUpdate(Widget widget, int flag)
        {
            if (widget is not List list) 
                return;
            
            list.SelectedIndex = -1;
        }
    }

    class DeleteMasterUpdater : HslUpdater
    {
    }

    class ChangeMasterNameUpdater : HslUpdater
    {
    }

    class KeepMasterUpdater : HslCheckableUpdater
    {
        protected override bool IsDisableUpdate()
        {
            return true;
        }
    }

    class ResetMasterUpdater : HslUpdater
    {
    }

    class MasterLayoutDlgUpdater : HslUpdater
    {
    }

    class CreatePlaceholderUpdater : HslUpdater
    {
        /// <summary>
        /// Sets the button's icon from the placeholder type the UI helper reports; without a frame
        /// or UI helper the icon is left as it is.
        /// </summary>
        protected override void OnUpdate(Widget widget, int flag)
        {
            var frame = Instance.Current;
            if (frame == null)
                return;

            var uiHelper = frame.GetUIHelper();
            if (null == uiHelper)
                return;

            string fileName;
            // Each listed id maps to its own icon file, for example 34062 to
            // lg_createtableplaceholder.png; any other value falls back to
            // lg_createplaceholder.png.
            switch (uiHelper.GetLasterSlideMasterLayoutObject())
            {
                case 34058: fileName = "lg_createcontentsplaceholder.png"; break;
                case 34059: fileName = "lg_createvertcontentsplaceholder.png"; break;
                case 34060: fileName = "lg_createbodyplaceholder.png"; break;
                case 34061: fileName = "lg_createvertbodyplaceholder.png"; break;
                case 34062: fileName = "lg_createtableplaceholder.png"; break;
                case 34063: fileName = "lg_createpictureplaceholder.png"; break;
                case 34064: fileName = "lg_createmediaplaceholder.png"; break;
                case 34065: fileName = "lg_createclipartplaceholder.png"; break;
                case 34133: fileName = "lg_createchartplaceholder.png"; break;
                default: fileName = "lg_createplaceholder.png"; break;
            }

            // Looked up by file name only; when nothing is found the current icon stays.
            var image = HslApp.ImageManager.GetImage(fileName, ImageCategory.NamedOnly);
            if (null == image)
                return;

            // Only a Button takes the image; for any other widget the freshly loaded image is
            // disposed here instead of being kept.
            if (widget is Button button)
            {
                button.Image = image;
            }
            else if (null != image)
            {
                image.Dispose();
            }
        }
    }

    class ToggleMasterTitleUpdater : HslCheckableUpdater
    {
        protected override bool IsDisableUpdate()
        {
            return true;
        }
    }

    class ToggleMasterFooterUpdater : HslCheckableUpdater
    {
        protected override bool IsDisableUpdate()
        {
            return true;
        }
    }

    class CloseMasterUpdater : HslUpdater
    {
    }

    /// <summary>
    /// These toggles keep the checkable base behaviour unchanged.
    /// </summary>
    class ToggleHeaderUpdater : HslCheckableUpdater
    {
    }

    class ToggleDateUpdater : HslCheckableUpdater
    {
    }

    class ToggleBottomTextUpdater : HslCheckableUpdater
    {
    }

    class TogglePageNumUpdater : HslCheckableUpdater
    {
    }

    class ToggleSlideAreaUpdater : HslCheckableUpdater
    {
    }

    class ToggleBodyUpdater : HslCheckableUpdater
    {
    }

    class HandoutDirectionButtonUpdater : HslUpdater
    {
        /// <summary>
        /// Enabled only when the base allows it and the frame reports action 34236 enabled.
        /// </summary>
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled())
                return false;

            var frame = Instance.Current;
            if (frame == null)
                return false;

            return frame.IsEnabledAction(34236, true);
        }

        /// <summary>
        /// Name under which this button is checked for DRM.
        /// </summary>
        protected override string GetDRMCommandName()
        {
            return "HandoutDirectionButton";
        }
    }

    class HandoutDirectionVertUpdater : HslCheckableUpdater
    {
    }

    class HandoutDirectionHorizUpdater : HslCheckableUpdater
    {
    }

    class NoteDirectionButtonUpdater : HslUpdater
    {
        /// <summary>
        /// Same pattern as the handout direction button, using action 34237.
        /// </summary>
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled())
                return false;

            var frame = Instance.Current;
            if (frame == null)
                return false;

            return frame.IsEnabledAction(34237, true);
        }

        protected override string GetDRMCommandName()
        {
            return "NoteDirectionButton";
        }

    }

    class NoteDirectionVertUpdater : HslCheckableUpdater
    {
    }

    class NoteDirectionHorizUpdater : HslCheckableUpdater
    {
    }

    class HandoutSlideCountButtonUpdater : HslUpdater
    {
        /// <summary>
        /// Same pattern again, using action 34238.
        /// </summary>
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled())
                return false;

            var frame = Instance.Current;
            if (frame == null)
                return false;

            return frame.IsEnabledAction(34238, true);
        }

        protected override string GetDRMCommandName()
        {
            return "HandoutSlideCountButton";
        }
    }

    /// <summary>
    /// The slide-count choices keep the checkable base behaviour.
    /// </summary>
    class SlideCount1Updater : HslCheckableUpdater
    {
    }

    class SlideCount2Updater : HslCheckableUpdater
    {
    }

    class SlideCount3Updater : HslCheckableUpdater
    {
    }

    class SlideCount4Updater : HslCheckableUpdater
    {
    }

    class SlideCount6Updater : HslCheckableUpdater
    {
    }

    class SlideCount9Updater : HslCheckableUpdater
    {
    }

    class SlideCountOutlineUpdater : HslCheckableUpdater
    {
    }

    class HandoutMasterLayoutDlgUpdater : HslUpdater
    {
    }

    class SlideNoteMasterLayoutDlgUpdater : HslUpdater
    {
    }

    class SlideNoteLayoutDlgUpdater : HslUpdater
    {
    }

    /// <summary>
    /// These create commands keep the base behaviour; only CreatePlaceholderUpdater changes its
    /// icon.
    /// </summary>
    class CreateContentsPlaceholderUpdater : HslUpdater
    {
    }

    class CreateVertContentsPlaceholderUpdater : HslUpdater
    {
    }

    class CreateBodyPlaceholderUpdater : HslUpdater
    {
    }

    class CreateVertBodyPlaceholderUpdater : HslUpdater
    {
    }

    class CreateTablePlaceholderUpdater : HslUpdater
    {
    }

    class CreatePicturePlaceholderUpdater : HslUpdater
    {
    }

    class CreateMediaPlaceholderUpdater : HslUpdater
    {
    }

    class CreateClipartPlaceholderUpdater : HslUpdater
    {
    }

    class CreateChartPlaceholderUpdater : HslUpdater
    {
    }

    class InsertPicturePlaceholderUpdater : HslUpdater
    {
    }

    class InsertMediaPlaceholderUpdater : HslUpdater
    {
    }

    class InsertClipartPlaceholderUpdater : HslUpdater
    {
        protected override void OnVisible(Widget widget)
        {
            base.OnVisible(widget);
            // Disabled only when both LightSize and TFOffice are set; either option alone leaves
            // it Normal.
            widget.Visibility = widget.Engine.Framework.IsOption("LightSize") && widget.Engine.Framework.IsOption("TFOffice")
                ? Hnc.Controls.AttrType.Visibility.Disable
                : Hnc.Controls.AttrType.Visibility.Normal;
        }
    }

    class InsertChartPlaceholderUpdater : HslUpdater
    {
    }

    class InsertPictureObjectPlaceholderUpdater : HslUpdater
    {
    }
}
