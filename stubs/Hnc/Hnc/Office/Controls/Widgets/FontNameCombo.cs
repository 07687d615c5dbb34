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
    }
}
