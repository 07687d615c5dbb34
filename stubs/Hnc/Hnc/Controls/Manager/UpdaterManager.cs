// Stand-in for the vendor framework's UpdaterManager.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Manager
{
    public class UpdaterManager
    {
        public int LastUpdateFlag { get; private set; }
        public void Update(int flag, Hnc.Controls.Views.FrameWindow.UpdatePriority priority) { LastUpdateFlag = flag; }
        // Sets the state of a widget bound to a command through the app's class <command>Updater (none: the widget stays as it is).
        public void Update(Hnc.Controls.Widgets.Widget widget, int flag)
        {
            Hnc.Controls.IUpdater updater = widget.CommandRef == null ? null : ActorManager.CreateAppHandler<Hnc.Controls.IUpdater>(widget.CommandRef.Name + "Updater");
            if (updater == null)
                return;
            Updating = widget;
            try { updater.Update(widget, flag); }
            finally { Updating = null; }
        }
        // The widget whose updater is setting its state: that is no use of the widget, so its command does not run.
        internal Hnc.Controls.Widgets.Widget Updating { get; private set; }
    }
}
