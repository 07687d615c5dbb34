/*
 * Hosts a native slide-show window inside WPF. BuildWindowCore asks the owning frame to start the
 * show in the given mode under the WPF parent window, adopts the returned handle and hooks
 * per-frame rendering. A size change only sets a flag. The next CompositionTarget.Rendering
 * callback invalidates the native window once and clears the flag, so several resizes within one
 * frame cause a single repaint. DestroyWindowCore unhooks both events.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Hnc.Controls;
using System.Windows.Media;
using Hnc.Controls.Widgets;
using Hnc.Controls.Native;
using HncParameterSetModule;
using Hsl.ShowType;


namespace Hsl.ShowType
{
    public sealed class HslWebShowTypeViewHost : HwndHost
    {
        HslFrame m_Frame = null;
        int slideShowMode = 0;

        public HslWebShowTypeViewHost(int showMode, HslFrame owner)
        {
            this.slideShowMode = showMode;
            this.m_Frame = owner;

            this.SizeChanged += new SizeChangedEventHandler(this_SizeChanged);
            IsNeedUpdate = false;
        }
        public void DestroyView() 
        {
        }
        protected override HandleRef BuildWindowCore(HandleRef hwndParent)
        {
            if (m_Frame != null)
            {
                // The native show is given the system caption height plus the frame border height.
                int nCaptionHeight = System.Windows.Forms.SystemInformation.CaptionHeight + System.Windows.Forms.SystemInformation.FrameBorderSize.Height;
                m_HslViewHandle = m_Frame.ExecuteRunShow(slideShowMode, hwndParent.Handle, nCaptionHeight);
            }
            else {
                // With no frame, the handle stays IntPtr.Zero and the Rendering handler never
                // invalidates anything.
                m_HslViewHandle = IntPtr.Zero;
            }
            System.Windows.Media.CompositionTarget.Rendering += new EventHandler(this_Rendering);

            return new HandleRef(this, m_HslViewHandle);
        }
        protected override void DestroyWindowCore(HandleRef hwnd)
        {
            this.SizeChanged -= new SizeChangedEventHandler(this_SizeChanged);
            System.Windows.Media.CompositionTarget.Rendering -= new EventHandler(this_Rendering);
            DestroyView();
        }
        #region wpf invalidate
        IntPtr m_HslViewHandle = IntPtr.Zero;


        private bool IsNeedUpdate {get;set;}

        private void this_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            IsNeedUpdate = true;
        }
        private void this_Rendering(object sender, EventArgs e)
        {
            if (m_HslViewHandle != IntPtr.Zero && IsNeedUpdate)
            {
                // A null rect invalidates the whole client area, and false leaves the background
                // unerased.
                NativeMethods.InvalidateRect(m_HslViewHandle, IntPtr.Zero, false);
                IsNeedUpdate = false;
            }
        }
        #endregion
    }

}
