/*
 * Wraps a ruler control and a ruler proxy behind IHslRuler, and keeps the control hidden until a
 * tab edit makes it visible. The constructor wires the control's left click to the tab-switching
 * handler in the other partial part. Dispose unwires that handler before disposing both the
 * control and the proxy.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using Hsl.Controls.Widget;

using Hsl.Util;
using HslAppModule;

namespace Hsl.Ruler
{
    public partial class HslCenterRuler : IHslRuler, IDisposable
    {
        #region Constructors and Destructor
        /// <summary>
        /// 构造函数
        /// </summary>
        public HslCenterRuler(HslViewProxy viewProxy, int type)
        {
            this.type = type;
            rulerCtrl = new HslCenterRulerCtrl();
            rulerProxy = new HslRulerProxy(viewProxy, type);
            // Starts hidden; StartTabSpaceEdit shows the control and EndTabSpaceEdit hides it
            // again.
            rulerCtrl.Visibility = Visibility.Hidden;
            rulerCtrl.MouseLeftButtonDownEventHandler += rulerCtrl_MouseLeftButtonDownEventHandler;
        }

        /// <summary>
        /// 释放
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// 释放
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposed) return;
            if (disposing)
            {
                // The click handler is unsubscribed before the control is disposed and cleared.
                rulerCtrl.MouseLeftButtonDownEventHandler -= rulerCtrl_MouseLeftButtonDownEventHandler;
                rulerCtrl.Dispose();
                rulerCtrl = null;
                if (rulerProxy != null)
                {
                    rulerProxy.Dispose();
                    rulerProxy = null;
                }
            }
            disposed = true;
        }
        #endregion Constructors and Destructor

        /// <summary>
        /// 标尺类型
        /// </summary>
        public int Type
        {
            get
            {
                return type;
            }
        }

        /// <summary>
        /// 标尺控件
        /// </summary>
        public FrameworkElement View
        {
            get
            {
                return rulerCtrl;
            }
        }

        public void UpdateRuler(int zoom, int start, int end, int zeroPoint, int dimen, double pageSize, int valueposi)
        {
        }

        public void UpdateRulerPos(int scrollPos, int pageStart)
        {
        }

        public void UpdateRulerPos(int scrollPos)
        {
        }

        private HslCenterRulerCtrl rulerCtrl;
        // 与Hsl端建立连接的代理类
        private HslRulerProxy rulerProxy;
        /// <summary>
        /// Ruler type given at construction, which is also passed to the proxy.
        /// </summary>
        private int type;
        private bool disposed = false;
    }
}
