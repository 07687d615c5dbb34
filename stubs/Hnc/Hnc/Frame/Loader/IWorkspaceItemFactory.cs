// Stand-in for the vendor framework's IWorkspaceItemFactory.
using System;
using System.Collections.Generic;

namespace Hnc.Frame.Loader
{
    public interface IWorkspaceItemFactory
    {
        Hnc.Controls.Views.WorkspaceItem Create(string id);
    }
}
