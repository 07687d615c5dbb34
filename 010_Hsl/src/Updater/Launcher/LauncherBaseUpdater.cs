/*
 * Base for the launcher command updaters: it decides enablement from the current frame and reports
 * false for layout checking to its subclasses.
 */
using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Widgets;



namespace Hsl.Updater.Launcher
{
    class LauncherBaseUpdater : HslUpdater
    {

        /// <summary>
        /// A shown launcher enables the command even before the frame has loaded. Otherwise a
        /// loaded frame is needed, and no frame means disabled.
        /// </summary>
        protected override bool OnIsEnabled()
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            if (frame.IsShowLauncher)
            {
                return true;
            }

            if (!frame.IsLoaded)
            {
                return false;
            }

            return true;
        }



        /// <summary>
        /// Returns false for every subclass that doesn't override it.
        /// </summary>
        protected override bool OnIsCheckLayout()
        {
            return false;
        }

    }
}
