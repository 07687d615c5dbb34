/*
 * Puts markers on Hcl actors, HclParameterSetDlg dialogs and workspace items, first converting the
 * incoming object into an HclMarker. A target of another type, a null workspace item, or a marker
 * that converts to null leaves the target unchanged.
 */
using System;
using Hnc.Controls;
using Hnc.Controls.Manager;
using Hnc.Controls.Views;
using HclAppModule;
using Hcl.Dialog;

namespace Hcl
{
    public class HclDlgMarkerSetter : IMarkerSetter
    {
        #region IMarkerSetter

        void IMarkerSetter.SetMarker(IActor actor, object marker)
        {
            if (actor is Hcl.Actor.IHclActor )
            {
                HclMarker appMarker = ConvertAppMarker(marker);
                if (appMarker != null)
                {
                    (actor as Hcl.Actor.IHclActor).Marker = appMarker;
                }
            }
        }

        void IMarkerSetter.SetMarkerToDlg(Hnc.Controls.Views.Dialog dlg, object marker)
        {
            if (dlg is HclParameterSetDlg)
            {
                HclMarker appMarker = ConvertAppMarker(marker);
                if (appMarker != null)
                {
                    (dlg as HclParameterSetDlg).Marker = appMarker;
                }
            }
        }

        void IMarkerSetter.SetMarkerToWorkspaceItem(WorkspaceItem workspaceItem, object marker)
        {
            if (workspaceItem != null)
            {
                HclMarker appMarker = ConvertAppMarker(marker);
                if (appMarker != null)
                {
                    workspaceItem.Marker = appMarker;
                }
            }
        }

        #endregion

        #region Function

        /// <summary>
        /// Overridable fallback for missing markers; it returns null here.
        /// </summary>
        protected virtual HclMarker GetDefaultMarker()
        {
            return null;
        }

        /// <summary>
        /// A null or zero pointer falls back to GetDefaultMarker, so such input yields null here. A
        /// non-zero boxed IntPtr is wrapped in a new HclMarker on each call, an HclMarker passes
        /// through unchanged, and any other type gives null.
        /// </summary>
        private HclMarker ConvertAppMarker(object marker)
        {
            if (marker == null || (marker is Nullable<IntPtr> && (marker as Nullable<IntPtr>).Value == IntPtr.Zero))
            {
                marker = GetDefaultMarker();
                if (marker == null)
                {
                    return null;
                }
            }

            if (marker is Nullable<IntPtr>)
            {
                return new HclMarker((IntPtr)((Nullable<IntPtr>)marker).Value);
            }
            else if (marker is HclMarker)
            {
                return marker as HclMarker;
            }
            return null;
        }

        #endregion
    }
}
