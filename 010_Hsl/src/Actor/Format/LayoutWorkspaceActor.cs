/*
 * Opens the workspace view named IDC_ThemeLayout. The constructor only assigns WorkspaceId, which
 * is inherited from HslWorkspaceViewActor.
 */
using System;
using System.Windows;


using Hsl.Define;
using HslAppModule;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using HncOfficeModule;
using HncParameterSetModule;
using Hnc.Office.Util;

namespace Hsl.Actor.Format
{
    /// <summary>
    /// Action ID : 23121
    /// </summary>
    class LayoutWorkspaceActor : HslWorkspaceViewActor
    {
        public LayoutWorkspaceActor()
        {
            WorkspaceId = "IDC_ThemeLayout";
        }
    }
}
