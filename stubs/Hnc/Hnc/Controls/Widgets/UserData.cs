// Stand-in for the vendor framework's UserData.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Widgets
{
    public class UserData
    {
        public UserData() { }
        public UserData(string text) { Text = text; }
        public string Text { get; set; }
    }
}
