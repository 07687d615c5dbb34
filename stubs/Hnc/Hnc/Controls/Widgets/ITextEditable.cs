// Stand-in for the vendor framework's ITextEditable.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Widgets
{
    public interface ITextEditable
    {
        string Text { get; set; }
    }
}
