// Stand-in for the vendor framework's ViewEventArgs.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Views
{
    public class ViewEventArgs : EventArgs
    {
        public ViewEventArgs(string eventName, IList<object> addedDatas = null) { EventName = eventName; AddedDatas = addedDatas ?? new List<object>(); }
        public string EventName { get; private set; }
        public IList<object> AddedDatas { get; private set; }
    }
}
