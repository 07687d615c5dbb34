// Stand-in for the vendor framework's Button.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Widgets
{
    public class Button : MenuItemBase, Hnc.Controls.ICommandChangeable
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
        public bool BorderVisibility { get; set; }
        public event System.Windows.RoutedEventHandler SubmenuOpened;
        public bool IsElipsis { get; set; }
        public bool IsFlip { get; set; }
        public System.Windows.Media.Color FontColor { get; set; }
        public ButtonStyle ButtonStyle { get; set; }
        public List<Widget> Children { get; } = new List<Widget>();
        public void SetTextColor(System.Windows.Media.Color color) { FontColor = color; }
        public void SetData(Hnc.Controls.Image image, Hnc.Controls.Command command) { Image = image; CommandRef = command; }
    }
}
