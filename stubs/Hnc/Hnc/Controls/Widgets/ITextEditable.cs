// Stand-in for the vendor framework's ITextEditable.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Widgets
{
    public interface ITextEditable : ITextable
    {
        string Text { get; set; }
        bool IsEnabled { get; set; }
    }
}
