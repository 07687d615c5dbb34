/*
 * Stores two timeline settings as doubles: the scroll position, starting at 0.0, and the seconds
 * unit size, starting at 2.5. The int overload of GetProperty returns either value boxed, or null
 * for other ids. SetProperty changes either one and ignores other ids. The typed getters each
 * serve a single property and throw ArgumentOutOfRangeException for any other. Dispose only sets
 * the flag.
 */
using System;
using Hsl.Define;

namespace Hsl
{
    class HslWorkspaceProperty : IDisposable
    {
        private bool disposed;

        private double ScrollPosition { get; set; }
        private double SecondsUnitSize { get; set; }

        public HslWorkspaceProperty()
        {
            ScrollPosition = 0.0;
            SecondsUnitSize = 2.5;
        }

        #region IDisposable
        public void Dispose()
        {
            Dispose(true);
        }

        private void Dispose(bool disposing)
        {
            if (disposed) return;

            disposed = true;
        }
        #endregion

        public object GetProperty(int id)
        {
            // An enum argument selects the internal overload below, so only calls with an int
            // value reach this one.
            switch ((HslDef.HslWorkspaceProperty)id)
            {
                case HslDef.HslWorkspaceProperty.HSL_TIMELINE_SCROLL_POSITION:
                    return ScrollPosition;
                case HslDef.HslWorkspaceProperty.HSL_TIMELINE_SECONDS_UNITSIZE:
                    return SecondsUnitSize;
            }
            return null;
        }

        /// <summary>
        /// Ids other than the two handled below are ignored without error.
        /// </summary>
        internal void SetProperty(HslDef.HslWorkspaceProperty workspaceProperty, double p)
        {
            switch (workspaceProperty)
            {
                case HslDef.HslWorkspaceProperty.HSL_TIMELINE_SCROLL_POSITION:
                    ScrollPosition = p;
                    break;
                case HslDef.HslWorkspaceProperty.HSL_TIMELINE_SECONDS_UNITSIZE:
                    SecondsUnitSize = p;
                    break;
            }
        }

        /// <summary>
        /// Serves only the seconds unit size. Asking for the scroll position here throws; use
        /// GetDoubleProperty for that.
        /// </summary>
        internal double GetProperty(HslDef.HslWorkspaceProperty workspaceProperty)
        {
            switch (workspaceProperty)
            {
                case HslDef.HslWorkspaceProperty.HSL_TIMELINE_SECONDS_UNITSIZE:
                    return SecondsUnitSize;
            }
            throw new ArgumentOutOfRangeException("workspaceProperty");
        }

        /// <summary>
        /// Counterpart of the method above for the scroll position alone.
        /// </summary>
        internal double GetDoubleProperty(HslDef.HslWorkspaceProperty workspaceProperty)
        {
            switch (workspaceProperty)
            {
                case HslDef.HslWorkspaceProperty.HSL_TIMELINE_SCROLL_POSITION:
                    return ScrollPosition;
            }
            throw new ArgumentOutOfRangeException("workspaceProperty");
        }
    } // End of class : HslWorkspaceProperty IDisposable
} // End of namespace Hsl
