// Stand-in for the vendor framework's AttributeGrid.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Widgets
{
    public class AttributeGrid : Widget
    {
        public AttributeGrid() { }
        public AttributeGrid(Hnc.Controls.Engine engine) : base(engine) { }
        public void AddItem(object item4) { }
        public void Clear() { }
        public event System.Windows.RoutedEventHandler DlgRunnerClicked;
        public bool IsGroup { get; set; }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        public bool Sort { get; set; }
    }
}
