// Stand-in for the vendor framework's FontNameCombo.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Controls.Widgets
{
    public class FontNameCombo : Hnc.Controls.Widgets.Widget
    {
        public FontNameCombo() { }
        public FontNameCombo(Hnc.Controls.Engine engine) : base(engine) { }
        public void CreateCategories() { }
        public object BindTag { get; set; }
        public Hnc.Office.Controls.FontData SelectedItem { get; set; }
        public bool IsDropDownOpen { get; set; }
        public string Text { get; set; }
        public int TypeIconIndex { get; private set; }
        public void SetTypeIcon(int imageIndex) { TypeIconIndex = imageIndex; }
    }
}
