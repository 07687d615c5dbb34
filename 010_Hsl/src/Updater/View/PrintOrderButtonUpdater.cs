/*
 * Enables the print order button only when the base check passes, a current frame exists, and that
 * frame allows the PRINT_PAGE_ORDER internal action. The horizontal and vertical order updaters
 * override nothing and inherit all behaviour from HslCheckableUpdater.
 */
using Hnc.Controls.Widgets;

namespace Hsl.Updater.View
{
    class PrintOrderButtonUpdater : HslUpdater
    {
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled())
            {
                return false;
            }

            HslFrame curFrame = HslApp.Instance.Current;

            if (curFrame == null)
            {
                return false;
            }

            return curFrame.IsEnabledAction((int)HslCommon.InternalActions.PRINT_PAGE_ORDER, true);
        }

        protected override string GetDRMCommandName()
        {
            return "PrintOrderButton";
        }
    }

    class PrintOrderHorizUpdater : HslCheckableUpdater
    {
    }

    class PrintOrderVertUpdater : HslCheckableUpdater
    {
    }
}
