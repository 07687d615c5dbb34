// Stand-in for the native engine module's HslChangeCursorEventArgs.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public class HslChangeCursorEventArgs : EventArgs
    {
        public HslChangeCursorEventArgs(string name) { Name = name; }
        public string Name { get; private set; }
    }
}
