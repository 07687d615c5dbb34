// Stand-in for the vendor framework's Command.
using System;
using System.Collections.Generic;

namespace Hnc.Controls
{
    public class Command
    {
        public Command(string name) { Name = name; }
        public string Name { get; private set; }
        private bool isEnabled = true;
        public virtual bool IsEnabled { get { return isEnabled; } set { isEnabled = value; } }
        public bool IsCustom { get; set; } = true;
        public string Caption { get; set; }
        public string SmallImage { get; set; }
    }
}
