/*
 * Wraps the native rich-edit host as an Edit widget. GetNativeImpl creates the HclRichEditImpl
 * lazily. Init and Focus use impl directly, so GetNativeImpl must have run before either is
 * called. Init passes the proxy, header flag and edit index on to the host, Focus moves WPF focus
 * and then reports this edit as current, and AppendText goes straight to the proxy.
 */
using System;
using System.Windows;
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;

namespace Hcl.Widgets
{
    /// <summary>
    /// HclRichEdit类
    /// </summary>
    public sealed class HclRichEdit : Edit
    {
        public HclAppModule.HclRichEditProxy RichEditProxy { get; set; }

        #region [约束]

        // 原生UI
        private Native.HclRichEditImpl impl;

        #endregion

        /// <summary>
        /// HclRichEdit
        /// </summary>
        /// <param name="engine">Hnc.Controls.Engine实例</param>
        public HclRichEdit(Engine engine)
            : base(engine)
        {
        }

        /// <summary>
        /// 根据Id查找控件
        /// </summary>
        /// <param name="id">控件Id</param>
        /// <param name="descendant">指定是否递归查找子控件</param>
        /// <returns>View实例</returns> 
        public override Hnc.Controls.IView Find(string id, bool descendant)
        {
            // No child views exist here, so every lookup returns null whatever the id or
            // descendant flag.
            return null;
        }

        /// <summary>
        /// 获取窗体实例类
        /// </summary>
        /// <returns>FrameworkElement实例</returns>
        public override FrameworkElement GetNativeImpl()
        {
            if (this.impl == null)
            {
                this.impl = new Native.HclRichEditImpl();
            }
            return this.impl;
        }

        public void AppendText(String text)
        {
            RichEditProxy.AppendText(text);
        }

        public override void Focus()
        {
            base.Focus();
            // Runs after the base focus so the proxy's current edit index follows the widget that
            // just took focus.
            impl.SetNativeFocus();
        }

        /// <summary>
        /// Init method
        /// </summary>
        public void Init(HclAppModule.HclRichEditProxy richEditProxy, bool isHeader, int EditIndex)
        {
            // The same proxy is kept here for AppendText and passed to impl, so both sides talk to
            // one instance.
            this.RichEditProxy = richEditProxy;

            this.impl.Init(this.RichEditProxy, isHeader, EditIndex);
        }
    }
}
