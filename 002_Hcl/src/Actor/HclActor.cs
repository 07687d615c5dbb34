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

        public HclMarker Marker { get; set; }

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
