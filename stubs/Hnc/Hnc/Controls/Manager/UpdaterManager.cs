// Stand-in for the vendor framework's UpdaterManager.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Manager
{
    public class UpdaterManager
    {
        // The frame manager whose frames' layouts load with this engine (it names itself when it is given the engine).
        internal Hnc.Frame.FrameManager FrameManager { get; set; }
        // A refresh request runs the updaters of the widgets placed in the open frames: at background priority once the
        // dispatcher is idle (after the work queued before it, such as a new document's layout), else at once. A request
        // that an updater makes while it sets its widget is not run: the refresh under way covers it.
        public void Update(int flag, Hnc.Controls.Views.FrameWindow.UpdatePriority priority)
        {
            if (FrameManager == null || Updating != null)
                return;
            if (priority == Hnc.Controls.Views.FrameWindow.UpdatePriority.Background)
                System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.ApplicationIdle, new Action(() => FrameManager.Update(flag, priority)));
            else
                FrameManager.Update(flag, priority);
        }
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
