/*
 * Enables the preview target button only when the base check passes, a current frame exists, and
 * that frame allows the PREVIEW_TARGET internal action. The button reports "PreviewTargetButton"
 * as its DRM command name. All the checkable updaters that follow override nothing. They take
 * their checked and enabled state entirely from HslCheckableUpdater.
 */
using Hnc.Controls.Widgets;

namespace Hsl.Updater.View
{
    class PreviewTargetButtonUpdater : HslUpdater
    {
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled())
            {
                return false;
            }

            HslFrame curFrame = HslApp.Instance.Current;

            // With no current frame there is no action state to query, so the button reports
            // disabled.
            if (curFrame == null)
            {
                return false;
            }

            // The true argument is passed unchanged to IsEnabledAction, and this is the same call
            // shape the other group button updaters use.
            return curFrame.IsEnabledAction((int)HslCommon.InternalActions.PREVIEW_TARGET, true);
        }

        protected override string GetDRMCommandName()
        {
            return "PreviewTargetButton";
        }
    }

    class PreviewTargetSlideUpdater : HslCheckableUpdater
    {
    }

    class PreviewTargetHandout1Updater : HslCheckableUpdater
    {
    }

    class PreviewTargetHandout2Updater : HslCheckableUpdater
    {
    }

    class PreviewTargetHandout3Updater : HslCheckableUpdater
    {
    }

    class PreviewTargetHandout4Updater : HslCheckableUpdater
    {
    }

    class PreviewTargetHandout6Updater : HslCheckableUpdater
    {
    }

    class PreviewTargetHandout9Updater : HslCheckableUpdater
    {
    }

    class PreviewTargetViewNoteUpdater : HslCheckableUpdater
    {
    }

    class PreviewTargetViewOutlineUpdater : HslCheckableUpdater
    {
    }

    class PageDirectionVertUpdater : HslCheckableUpdater
    {
    }

    class PageDirectionHorizUpdater : HslCheckableUpdater
    {
    }

    class NoteLineUpdater : HslCheckableUpdater
    {
    }
}
