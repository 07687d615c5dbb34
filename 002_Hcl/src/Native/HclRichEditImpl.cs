/*
 * Hosts a native rich-edit window inside WPF through HwndHost. The proxy creates the window for
 * the stored edit index. Mouse clicks and focus messages pull WPF focus onto the host and tell the
 * proxy which edit is current. Arrow keys are sent to the window holding Win32 focus instead of
 * being used by WPF. Init has to run before the host builds its window, because BuildWindowCore
 * reads RichEditProxy and EditIndex.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Widgets;
using System.Windows.Controls;
using System.Runtime.InteropServices;

namespace Hcl.Native
{
    /// <summary>
    /// HclRichEditImpl class
    /// </summary>
    public sealed class HclRichEditImpl : HwndHost, IEventLocker
    {
        public HclAppModule.HclRichEditProxy RichEditProxy { get; set; }
        
        /// <summary>
        /// Stays -1 until Init supplies the index; BuildWindowCore passes whatever value is here to
        /// CreateRichEditCtrl, and every SetCurEditIndex call reports it.
        /// </summary>
        private int EditIndex = -1;
        private IntPtr editHandle = IntPtr.Zero;

        public HclRichEditImpl() 
        {
        }

        public void Init(HclAppModule.HclRichEditProxy editProxy, bool isHeader, int focusEditIndex)
        {
            RichEditProxy = editProxy;
            this.isHeader = isHeader;
            this.EditIndex = focusEditIndex;

            RichEditProxy.InitRichEditCtrl(focusEditIndex, isHeader);
        }

        protected override HandleRef BuildWindowCore(HandleRef hwndParent)
        {
            // HwndHost calls this when the element first needs its window; the handle returned
            // becomes this.Handle, which WndProc compares against GetFocus.
            editHandle = RichEditProxy.CreateRichEditCtrl(EditIndex, hwndParent.Handle);

            return new HandleRef(this, editHandle);
        }
        protected override IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            const int WM_LBUTTONDOWN = 0x201;
            const int WM_SETFOCUS = 0x7;

            // On a left click, WPF focus is moved here and the proxy learns the current edit only
            // when the native window does not already hold Win32 focus, so repeated clicks inside
            // an active edit skip this work.
            if (msg == WM_LBUTTONDOWN)
            {
                if (NativeMethods.GetFocus() != this.Handle)
                {
                    this.Focus();
                    //设置curindex
                    RichEditProxy.SetCurEditIndex(EditIndex);
                }
            }
            else if(msg == WM_SETFOCUS)
            {
                //点击button时
                if (!IsFocused)
                {
                    // WM_SETFOCUS can arrive without a click; checking IsFocused first avoids
                    // re-focusing when WPF already treats this host as focused.
                    this.Focus();
                    //设置curindex
                    RichEditProxy.SetCurEditIndex(EditIndex);
                }
            }

            // Every message, including the two handled above, still reaches the base handler, so
            // the extra focus work never swallows a click or focus change.
            return base.WndProc(hwnd, msg, wParam, lParam, ref handled);
        }

        protected override void DestroyWindowCore(HandleRef hwnd)
        {
            //必须重载此函数，否则会报“调用错误代码的API导致堆栈不平衡”
        }

        public bool IsEventLock { get; set; }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            base.OnPreviewKeyDown(e);

            //上下左右是拦截的
            Key key = e.Key;
            // The arrow keys are marked handled so WPF does not route them further, for example as
            // focus navigation; the raw message has already gone to the native window, whatever
            // that send returns.
            if (key == Key.Right || key == Key.Left || key == Key.Up || key == Key.Down)
            {
                SendKeyboardMessageToNativeView();
                e.Handled = true;
            }
        }

        /// <summary>
        /// 把按键消息转发给native，不管是否处理，
        /// 让native认为自己正处于编辑状态有助于实现rich-UE的解耦。
        /// </summary>
        /// <returns>指示是否成功转发消息。</returns>         
        private bool SendKeyboardMessageToNativeView()
        {
            // Targets whichever window holds Win32 focus at this moment, which need not be
            // editHandle.
            IntPtr hwndNative = NativeMethods.GetFocus();

            //没有原生窗口可发送消息
            if (hwndNative == IntPtr.Zero)
            {
                return false;
            }

            //把消息转发给原生窗口
            int iReturn = NativeMethods.SendMessage(hwndNative, ComponentDispatcher.CurrentKeyboardMessage.message,
                ComponentDispatcher.CurrentKeyboardMessage.wParam.ToInt32(),
                ComponentDispatcher.CurrentKeyboardMessage.lParam.ToInt32());

            // Only a non-zero SendMessage result counts as success; a window that acts on the key
            // but returns 0 gives false.
            if (iReturn != 0)
            {
                return true;
            }
            return false;
        }

        private bool isHeader;
        internal void SetNativeFocus()
        {
            // Only tells the proxy this edit is current; neither Win32 nor WPF focus is moved by
            // this call.
            RichEditProxy.SetCurEditIndex(this.EditIndex);
        }

    }
}
