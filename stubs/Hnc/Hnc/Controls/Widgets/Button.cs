// Stand-in for the vendor framework's Button.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Widgets
{
    public class Button : MenuItemBase
    {
        public Button() { }
        public Button(Hnc.Controls.Engine engine) : base(engine) { }
        public event EventHandler Commanding;
        protected override void OnMouseLeftButtonUp(System.Windows.Input.MouseButtonEventArgs e) { base.OnMouseLeftButtonUp(e); if (Commanding != null) Commanding(this, EventArgs.Empty); }
        public string Caption { get { return Content as string; } set { Content = value; } }
        public Hnc.Controls.Image Image { get; set; }
        public Hnc.Controls.ContainerType ContainerType { get; set; }
        public bool? IsChecked { get; set; }
        public event EventHandler BindCommanding;
    }
}
