using System;
using Hnc.Controls;
using HclAppModule;

namespace Hcl.Actor
{
    /// <summary>
    /// Base actor: runs a command for the document of its marker.
    /// </summary>
    public class HclActor : IHclActor, IActor
    {
        private bool disposed;
        private HclMarker marker;

        /// <summary>
        /// A command run with no marker (from a menu item or a widget) works on the application's
        /// current marker, read the first time and kept, as the dialogs do.
        /// </summary>
        public HclMarker Marker
        {
            get
            {
                if (null == marker)
                    marker = HclDlgApp.CurrentMarker;
                return marker;
            }
            set => marker = value;
        }

        /// <summary>
        /// This is null when no marker has been set.
        /// </summary>
        protected HclDocProxy DocProxy => Marker?.GetDocProxy();

        public bool Run(RunEventArgs args)
        {
            if (args == null)
            {
                return false;
            }
            return OnRun(args);
        }

        protected virtual bool OnRun(RunEventArgs args)
        {
            return false;
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            disposed = true;
        }
    }
}
