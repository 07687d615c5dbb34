/*
配色和版式工作区
*/
using System;
using System.Collections.Generic;
using Hnc.Controls.AttrType;
using Hnc.Controls.Panels;
using Hnc.Controls.Widgets;
using Hsl;
using Hnc.Office;

namespace Hsl.Dlg
{
    /// <summary>
    /// 模板设计器工具集工作区
    /// </summary>
    public class LayoutWS : Hnc.Controls.Views.WorkspaceItem
    {
        /// <summary>
        /// Container of expanders, looked up on the first Loaded event and released in Dispose.
        /// </summary>
        private Linear layoutLinear = null;
        /// <summary>
        /// Stops Dispose from running its body more than once.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// 构造函数
        /// </summary>
        public LayoutWS()
            : base(HslApp.ControlEngine)
        {
            // Both handlers are removed again in Dispose.
            this.Loaded += new System.EventHandler(this.LayoutWS_Loaded);
            this.VisibilityChanged += new System.EventHandler(this.LayoutWS_VisibilityChanged);
        }
        /// <summary>
        /// 窗口加载
        /// </summary>        
        private void LayoutWS_Loaded(object sender, System.EventArgs e)
        {
            //布局面板线性容器
            if (this.layoutLinear == null)
            {
                // The lookup runs only while the cached reference is null, so later Loaded events
                // reuse it.
                this.layoutLinear = this.Find("IDC_LayoutLinear", true) as Linear;
            }
            if (this.layoutLinear != null)
            {
                //当前选中的List获取焦点
                foreach (Hnc.Controls.Widgets.Widget w in this.layoutLinear.Children)
                {
                    // A direct cast throws on a child that is not an Expander rather than giving
                    // null. The null check only covers null children.
                    Hnc.Controls.Widgets.Expander expander = (Hnc.Controls.Widgets.Expander)w;
                    if (expander != null)
                    {
                        Hnc.Controls.Widgets.List list = expander.Child as Hnc.Controls.Widgets.List;
                        // Only lists with a selected item get focus. If several qualify, each is
                        // focused in turn and the last one keeps focus.
                        if (list != null && list.SelectedItem != null)
                        {
                            list.Focus();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 工作区可见性改变
        /// </summary>        
        private void LayoutWS_VisibilityChanged(object sender, System.EventArgs e)
        {
            // Any status other than Visible counts as hidden, and focus returns to the current
            // frame's main view.
            if (this.VisibilityStatus != Visibility.Visible)//工作区不可见
            {
                HslFrame frame = HslApp.Instance.Current;
                if (frame != null)
                {
                    frame.SetFocusMainView();
                }
            }
        }
        /// <summary>
        /// 释放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (this.disposed == true)
            {
                return;
            }
            if (disposing == true)
            {
                if (this.layoutLinear != null)
                {
                    this.layoutLinear = null;
                }
                // A new delegate still removes the handler, because delegate equality compares
                // target and method.
                this.Loaded -= new System.EventHandler(this.LayoutWS_Loaded);
                this.VisibilityChanged -= new System.EventHandler(this.LayoutWS_VisibilityChanged);
            }
            base.Dispose(disposing);
            // Set after base.Dispose, so a second call returns at the guard.
            this.disposed = true;
        }
    }
}
