// Stand-in for the vendor framework's SymbolItems (the characters a symbol gallery shows).
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Widgets
{
    public class SymbolItems : List<string>, IDisposable
    {
        public SymbolItems(Hnc.Controls.Engine engine, IEnumerable<string> symbols) : base(symbols) { }

        public void Dispose() { Clear(); }
        public string GetString(int index) { return index >= 0 && index < Count ? this[index] : null; }
    }
}
