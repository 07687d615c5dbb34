// Stand-in for the vendor framework's ContextMenuFactory.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Views
{
    public class ContextMenuFactory
    {
        public ContextMenuFactory(Hnc.Controls.Engine engine) { Engine = engine; }
        public Hnc.Controls.Engine Engine { get; private set; }
        protected virtual ContextMenu OnCreate(string id) { return null; }
        public ContextMenu Create(string id) { return OnCreate(id); }
    }
}
