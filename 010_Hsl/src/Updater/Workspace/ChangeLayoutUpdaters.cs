/*
 * Selects the entry in a layout list widget whose caption matches the layout name of the current
 * frame's working page. OnInit stores the widget as a List, and OnGetSelectedIndex later scans
 * that list's items in order, so init must run first or every lookup returns -1. The four layout
 * updaters inherit this behavior unchanged. ChangeSlideLayoutUpdater and InsertSlideLayoutUpdater
 * derive from plain HslUpdater and add nothing.
 */
using Hnc.Controls.Widgets;
using HncOfficeModule;
using Hnc.Office;
using HslAppModule;
using System.Windows.Controls;
using Hnc.Controls;
using System.Collections.Generic;

namespace Hsl.Updater.Workspace
{
    class ChangeLayoutBaseUpdater : HslSelectEditableUpdater
    {
        /// <summary>
        /// Null when init received no widget or a widget that is not a List; the lookup then always
        /// returns -1.
        /// </summary>
        private List m_List;

        protected override void OnInit(Widget widget)
        {
            if (widget == null)
                return;
            List list = widget as List;
            m_List = list;
        }
        /// <summary>
        /// Returns the zero-based position of the first item whose caption equals the working
        /// page's layout name; the id argument is not read. Example: captions A, B, C with layout
        /// name B give 1; with layout name D the loop runs out, bIsHave stays false and the result
        /// is -1.
        /// </summary>
        protected override int OnGetSelectedIndex(string id)
        {
            if (m_List == null)
                return -1;
            HslFrame currentFrame = HslApp.Instance.Current as HslFrame;
            if (currentFrame == null)
                return -1;
            // The helper is only tested for null, so a frame without one yields -1 even when the
            // name would match.
            HslUIHelper uiHelper = currentFrame.GetUIHelper();
            if (uiHelper == null)
                return -1;
            string layoutName = currentFrame.GetLayoutNameAtWorkingPage();
            if (string.IsNullOrEmpty(layoutName))
                return -1;
            bool bIsHave = false;
            int nIndex = -1;
            foreach (Data item in m_List.ItemsSource)
            {
                // The counter advances for every item, including null ones, so the result stays
                // aligned with positions in the items source.
                nIndex++;
                if( item != null )
                {
                    if (item.Caption == layoutName)
                    {
                        bIsHave = true;
                        break;
                    }
                }               
            }
            if (false == bIsHave)
                nIndex = -1;
            return nIndex;
        }
    }

    class LayoutBodyUpdater : ChangeLayoutBaseUpdater
    {

    }

    class LayoutContentsUpdater : ChangeLayoutBaseUpdater
    {
    }
    class LayoutBodyContentsUpdater : ChangeLayoutBaseUpdater
    {
       
    }

    class LayoutEtcUpdater : ChangeLayoutBaseUpdater
    {
    }
    class ChangeSlideLayoutUpdater : HslUpdater
    {

    }
    class InsertSlideLayoutUpdater : HslUpdater
    {

    }
}
